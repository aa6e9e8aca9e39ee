/*
 * Entity Framework context holding the devices table; its options, including the database
 * provider, arrive through dependency injection.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.WaterConsumption.Infos;

namespace Zalvotia.Ics.WaterConsumption.EntityFrameworkCore;

/// <summary>
/// 用水数据库上下文
/// </summary>
public class WaterConsumptionDbContext : DbContext
{
	public DbSet<WaterConsumptionClient> WaterConsumptionClients { get; set; }

	public WaterConsumptionDbContext(DbContextOptions<WaterConsumptionDbContext> options) : base(options)
	{
	}
}
