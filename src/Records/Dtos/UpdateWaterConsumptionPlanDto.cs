using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.WaterConsumption.Records.Dtos;

/// <summary>
/// 添加/编辑用水计划
/// </summary>
[Serializable]
public class UpdateWaterConsumptionPlanDto
{
	/// <inheritdoc cref="WaterConsumptionPlan.PlantTime"/>
	public DateTime PlantTime { get; set; }

	/// <inheritdoc cref="WaterConsumptionPlan.Value"/>
	public double Value { get; set; }
}
