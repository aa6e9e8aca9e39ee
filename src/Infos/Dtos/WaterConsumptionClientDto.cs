using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.WaterConsumption.Infos.Dtos
{
	/// <summary>
	/// 用水设备信息Dto
	/// </summary>
	[Serializable]
	public class WaterConsumptionClientDto : EntityDto<Guid>
	{
		/// <inheritdoc cref="WaterConsumptionClient.Code"/>
		public string Code { get; set; }

		/// <inheritdoc cref="WaterConsumptionClient.Name"/>
		public string Name { get; set; }

		/// <inheritdoc cref="WaterConsumptionClient.CurrentNum"/>
		public double CurrentNum { get; set; }

		/// <inheritdoc cref="WaterConsumptionClient.Remark"/>
		public string Remark { get; set; }

		/// <inheritdoc cref="WaterConsumptionClient.PlanValue"/>
		public double PlanValue { get; set; }

		/// <inheritdoc cref="WaterConsumptionClient.MessageCenterGroupId"/>
		public Guid? MessageCenterGroupId { get; set; }

		/// <inheritdoc cref="WaterConsumptionClient.MonthSum"/>
		public double MonthSum { get; set; }
	}
}
