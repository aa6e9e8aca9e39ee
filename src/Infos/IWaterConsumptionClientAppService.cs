/*
 * Declares the contract for water consumption clients: standard ABP CRUD operations keyed by Guid,
 * one DTO shape for both create and update, and an unpaged full list.
 */
using Zalvotia.Ics.WaterConsumption.Infos.Dtos;
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.WaterConsumption.Infos
{
	public interface IWaterConsumptionClientAppService : ICrudAppService<
		WaterConsumptionClientDto,
		Guid,
		WaterConsumptionClientGetListInput,
		CreateUpdateWaterConsumptionClientDto,
		CreateUpdateWaterConsumptionClientDto>
	{
		/// <summary>
		/// 获取所有用水设备
		/// </summary>
		/// <returns></returns>
		Task<ListResultDto<WaterConsumptionClientDto>> GetAllListAsync();
	}
}
