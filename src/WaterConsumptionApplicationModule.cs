/*
 * ConfigureServices registers the context, and OnApplicationInitialization, which runs once the
 * service provider is built, uses it to create the schema.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Ics.WaterConsumption.EntityFrameworkCore;

namespace Zalvotia.Ics.WaterConsumption;

/// <summary>
/// 用水应用模块：以配置中的 "Default" 连接字符串注册数据库上下文，启动时按模型建库
/// </summary>
[DependsOn(typeof(WaterConsumptionApplicationContractsModule))]
public class WaterConsumptionApplicationModule : AbpModule
{
	public override void ConfigureServices(ServiceConfigurationContext context)
	{
		var connectionString = context.Services.GetConfiguration().GetConnectionString("Default");
		context.Services.AddDbContext<WaterConsumptionDbContext>(options => options.UseSqlite(connectionString));
	}

	public override void OnApplicationInitialization(ApplicationInitializationContext context)
	{
		// The context is scoped by AddDbContext, so it comes from a short-lived scope.
		using var scope = context.ServiceProvider.CreateScope();
		// EnsureCreated leaves an existing schema unchanged; it only builds tables in a database
		// that has none.
		scope.ServiceProvider.GetRequiredService<WaterConsumptionDbContext>().Database.EnsureCreated();
	}
}
