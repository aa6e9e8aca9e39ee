using System;

namespace Zalvotia.Ics.WaterConsumption.Infos;

/// <summary>
/// 用水设备信息
/// </summary>
public class WaterConsumptionClient
{
	public Guid Id { get; set; }

	/// <summary>
	/// 编码
	/// </summary>
	public string Code { get; set; }

	/// <summary>
	/// 名称
	/// </summary>
	public string Name { get; set; }

	/// <summary>
	/// 当前读数
	/// </summary>
	public double CurrentNum { get; set; }

	/// <summary>
	/// 备注
	/// </summary>
	public string Remark { get; set; }

	/// <summary>
	/// 计划用水量
	/// </summary>
	public double PlanValue { get; set; }

	/// <summary>
	/// 消息中心分组Id
	/// </summary>
	public Guid? MessageCenterGroupId { get; set; }

	/// <summary>
	/// 本月累计用水量
	/// </summary>
	public double MonthSum { get; set; }
}
