/*
 * Holds the permission name constants as nested classes, one per resource, each built by appending
 * dot-separated segments to the group name. The definition provider registers these same strings,
 * and GetAll collects them by reflection.
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.WaterConsumption.Permissions;

public class WaterConsumptionPermissions
{
	public const string GroupName = "WaterConsumption";

	public static string[] GetAll()
	{
		// Walks the nested classes too, so a new constant in any nested class is returned without
		// editing this method.
		return ReflectionHelper.GetPublicConstantsRecursively(typeof(WaterConsumptionPermissions));
	}

	/// <summary>
	/// 用水设备信息
	/// </summary>
	public class WaterConsumptionClient
	{
		/// <summary>
		/// Example: Default is "WaterConsumption.WaterConsumptionClient", and Update becomes
		/// "WaterConsumption.WaterConsumptionClient.Update".
		/// </summary>
		public const string Default = GroupName + ".WaterConsumptionClient";
		public const string Update = Default + ".Update";
		public const string Create = Default + ".Create";
		public const string Delete = Default + ".Delete";
	}
	/// <summary>
	/// 用水计划
	/// </summary>
	public class WaterConsumptionPlan
	{
		public const string Default = GroupName + ".WaterConsumptionPlan";
		public const string Update = Default + ".Update";
		public const string Create = Default + ".Create";
		public const string Delete = Default + ".Delete";
	}

	/// <summary>
	/// 用水记录
	/// </summary>
	public class WaterConsumptionRecord
	{
		public const string Default = GroupName + ".WaterConsumptionRecord";
		public const string Update = Default + ".Update";
		public const string Create = Default + ".Create";
		public const string Delete = Default + ".Delete";
	}

	/// <summary>
	/// 用水报警处理记录
	/// </summary>
	public class WaterConsumptionAlarmRecord
	{
		public const string Default = GroupName + ".WaterConsumptionAlarmRecord";
		public const string Close = Default + ".Close";
    }
}
