using System;
using Zalvotia.Ics.WaterConsumption.Infos.Dtos;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.WaterConsumption.Records.Dtos;

/// <summary>
/// 用水计划Dto
/// </summary>
[Serializable]
public class WaterConsumptionPlanDto : EntityDto<Guid>
{
	/// <inheritdoc cref="WaterConsumptionPlan.ClientId"/>
	public Guid ClientId { get; set; }

	/// <inheritdoc cref="WaterConsumptionPlan.Client"/>
	public WaterConsumptionClientDto Client { get; set; }

	/// <inheritdoc cref="WaterConsumptionPlan.PlantTime"/>
	public DateTime PlantTime { get; set; }

	/// <inheritdoc cref="WaterConsumptionPlan.Value"/>
	public double Value { get; set; }
}
