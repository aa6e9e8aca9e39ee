using System;

namespace Zalvotia.Ics.WaterConsumption.Infos.Dtos
{
	/// <summary>
	/// 添加/编辑用水设备信息
	/// </summary>
	[Serializable]
	public class CreateUpdateWaterConsumptionClientDto
	{
		/// <inheritdoc cref="WaterConsumptionClient.Code"/>
		public string Code { get; set; }

		/// <inheritdoc cref="WaterConsumptionClient.Name"/>
		public string Name { get; set; }

		/// <inheritdoc cref="WaterConsumptionClient.CurrentNum"/>
		public double CurrentNum { get; set; }

		/// <inheritdoc cref="WaterConsumptionClient.MessageCenterGroupId"/>
		public Guid? MessageCenterGroupId { get; set; }

		/// <inheritdoc cref="WaterConsumptionClient.Remark"/>
		public string Remark { get; set; }
	}
}
