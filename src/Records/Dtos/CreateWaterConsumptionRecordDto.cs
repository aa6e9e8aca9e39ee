using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.WaterConsumption.Records.Dtos;

/// <summary>
/// 添加/编辑用水记录信息
/// </summary>
[Serializable]
public class CreateWaterConsumptionRecordDto
{
	/// <inheritdoc cref="WaterConsumptionRecord.ClientId"/>
	public Guid ClientId { get; set; }

	/// <inheritdoc cref="WaterConsumptionRecord.RecordTime"/>
	public DateTime RecordTime { get; set; }

	/// <inheritdoc cref="WaterConsumptionRecord.Num"/>
	public double Num { get; set; }

	/// <inheritdoc cref="WaterConsumptionRecord.LastNum"/>
	public double LastNum { get; set; }

	/// <inheritdoc cref="WaterConsumptionRecord.Value"/>
	public double Value { get; set; }

	/// <inheritdoc cref="WaterConsumptionRecord.PlanValue"/>
	public double PlanValue { get; set; }

	/// <inheritdoc cref="WaterConsumptionRecord.MonthSum"/>
	public double MonthSum { get; set; }
}
