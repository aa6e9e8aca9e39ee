using System;
using Zalvotia.Ics.AlarmClose.Infos.Dtos;
using Zalvotia.Ics.WaterConsumption.Infos.Dtos;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.WaterConsumption.Records.Dtos;

/// <summary>
/// 用水记录Dto
/// </summary>
[Serializable]
public class WaterConsumptionRecordDto : CloseInfoDto<Guid>
{
	/// <inheritdoc cref="WaterConsumptionRecord.ClientId"/>
	public Guid ClientId { get; set; }

	/// <inheritdoc cref="WaterConsumptionRecord.Client"/>
	public WaterConsumptionClientDto Client { get; set; }

	/// <inheritdoc cref="WaterConsumptionRecord.CreationTime"/>
	public DateTime CreationTime { get; set; }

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

	/// <inheritdoc cref="WaterConsumptionRecord.IsAlarm"/>
	public bool IsAlarm { get; set; }
}
