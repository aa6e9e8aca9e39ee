/*
 * Serves create, read, list, update and delete for water-consumption devices straight over the
 * injected Entity Framework context. GetAsync and UpdateAsync look the entity up through
 * FindAsync, which throws for an unknown id, while DeleteAsync ignores one. CreateAsync and
 * UpdateAsync both finish in SaveAsync, which copies the input onto the entity and commits, and
 * every returned entity is copied into a DTO by MapToDto.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.WaterConsumption.EntityFrameworkCore;
using Zalvotia.Ics.WaterConsumption.Infos.Dtos;

namespace Zalvotia.Ics.WaterConsumption.Infos;

/// <summary>
/// 用水设备信息服务
/// </summary>
public class WaterConsumptionClientAppService : IWaterConsumptionClientAppService, ITransientDependency
{
	private readonly WaterConsumptionDbContext _dbContext;

	public WaterConsumptionClientAppService(WaterConsumptionDbContext dbContext)
	{
		_dbContext = dbContext;
	}

	public async Task<WaterConsumptionClientDto> GetAsync(Guid id)
	{
		return MapToDto(await FindAsync(id));
	}

	public async Task<PagedResultDto<WaterConsumptionClientDto>> GetListAsync(WaterConsumptionClientGetListInput input)
	{
		var query = _dbContext.WaterConsumptionClients
			.WhereIf(!input.Code.IsNullOrWhiteSpace(), client => client.Code == input.Code)
			.WhereIf(!input.Name.IsNullOrWhiteSpace(), client => client.Name == input.Name)
			.WhereIf(!input.Filter.IsNullOrWhiteSpace(), client => client.Code.Contains(input.Filter) || client.Name.Contains(input.Filter));
		// Counted after filtering but before paging, so TotalCount is every match: three matches
		// with MaxResultCount 2 give TotalCount 3 and two items.
		var totalCount = await query.CountAsync();
		// Sorting is a Dynamic LINQ string such as "Name desc"; null or whitespace sorts by Code
		// ascending.
		var clients = await query
			.OrderBy(input.Sorting.IsNullOrWhiteSpace() ? nameof(WaterConsumptionClient.Code) : input.Sorting)
			.Skip(input.SkipCount)
			.Take(input.MaxResultCount)
			.ToListAsync();
		return new PagedResultDto<WaterConsumptionClientDto>(totalCount, clients.Select(MapToDto).ToList());
	}

	public async Task<ListResultDto<WaterConsumptionClientDto>> GetAllListAsync()
	{
		var clients = await _dbContext.WaterConsumptionClients.OrderBy(client => client.Code).ToListAsync();
		return new ListResultDto<WaterConsumptionClientDto>(clients.Select(MapToDto).ToList());
	}

	public async Task<WaterConsumptionClientDto> CreateAsync(CreateUpdateWaterConsumptionClientDto input)
	{
		// Id stays empty here; EF Core assigns a new Guid key when the entity is added.
		var client = new WaterConsumptionClient();
		_dbContext.WaterConsumptionClients.Add(client);
		return await SaveAsync(client, input);
	}

	public async Task<WaterConsumptionClientDto> UpdateAsync(Guid id, CreateUpdateWaterConsumptionClientDto input)
	{
		return await SaveAsync(await FindAsync(id), input);
	}

	public async Task DeleteAsync(Guid id)
	{
		var client = await _dbContext.WaterConsumptionClients.FindAsync(id);
		// A missing id is ignored, so deleting twice does not throw.
		if (client != null)
		{
			_dbContext.WaterConsumptionClients.Remove(client);
			await _dbContext.SaveChangesAsync();
		}
	}

	private async Task<WaterConsumptionClient> FindAsync(Guid id)
	{
		// The context's FindAsync returns an entity already tracked by this context without
		// querying the database.
		return await _dbContext.WaterConsumptionClients.FindAsync(id)
			?? throw new AbpException($"There is no water consumption device with id {id}.");
	}

	/// <summary>
	/// 写入五个输入字段并保存；PlanValue 与 MonthSum 不是输入，保留已存的值
	/// </summary>
	private async Task<WaterConsumptionClientDto> SaveAsync(WaterConsumptionClient client, CreateUpdateWaterConsumptionClientDto input)
	{
		client.Code = input.Code;
		client.Name = input.Name;
		client.CurrentNum = input.CurrentNum;
		client.MessageCenterGroupId = input.MessageCenterGroupId;
		client.Remark = input.Remark;
		await _dbContext.SaveChangesAsync();
		return MapToDto(client);
	}

	/// <summary>
	/// Copies all eight fields, including PlanValue and MonthSum, which SaveAsync never writes.
	/// </summary>
	private static WaterConsumptionClientDto MapToDto(WaterConsumptionClient client)
	{
		return new WaterConsumptionClientDto
		{
			Id = client.Id,
			Code = client.Code,
			Name = client.Name,
			CurrentNum = client.CurrentNum,
			Remark = client.Remark,
			PlanValue = client.PlanValue,
			MessageCenterGroupId = client.MessageCenterGroupId,
			MonthSum = client.MonthSum
		};
	}
}
