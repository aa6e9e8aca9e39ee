/*
 * Registers this module's permission tree with ABP: one group holding four resource permissions,
 * three with Create, Update and Delete children and the alarm record with a single Close child.
 * Names come from the constants in WaterConsumptionPermissions, and display texts are localization
 * keys resolved against WaterConsumptionResource.
 */
using Zalvotia.Ics.WaterConsumption.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;

namespace Zalvotia.Ics.WaterConsumption.Permissions;

public class WaterConsumptionPermissionDefinitionProvider : PermissionDefinitionProvider
{
	public override void Define(IPermissionDefinitionContext context)
	{
		// The group is created first because every permission below is added to it; its name is
		// the prefix of every constant used here.
		var myGroup = context.AddGroup(WaterConsumptionPermissions.GroupName, L("Permission:WaterConsumption"));

		//My Group Permissions
		var waterConsumptionClient = myGroup.AddPermission(WaterConsumptionPermissions.WaterConsumptionClient.Default, L("Permission:WaterConsumptionClient"));
		// Children reuse the generic Permission:Create, Update and Delete keys across all three
		// resources; only the parent's key names the resource.
		waterConsumptionClient.AddChild(WaterConsumptionPermissions.WaterConsumptionClient.Create, L("Permission:Create"));
		waterConsumptionClient.AddChild(WaterConsumptionPermissions.WaterConsumptionClient.Update, L("Permission:Update"));
		waterConsumptionClient.AddChild(WaterConsumptionPermissions.WaterConsumptionClient.Delete, L("Permission:Delete"));

		var waterConsumptionPlan = myGroup.AddPermission(WaterConsumptionPermissions.WaterConsumptionPlan.Default, L("Permission:WaterConsumptionPlan"));
		waterConsumptionPlan.AddChild(WaterConsumptionPermissions.WaterConsumptionPlan.Create, L("Permission:Create"));
		waterConsumptionPlan.AddChild(WaterConsumptionPermissions.WaterConsumptionPlan.Update, L("Permission:Update"));
		waterConsumptionPlan.AddChild(WaterConsumptionPermissions.WaterConsumptionPlan.Delete, L("Permission:Delete"));

		var waterConsumptionRecord = myGroup.AddPermission(WaterConsumptionPermissions.WaterConsumptionRecord.Default, L("Permission:WaterConsumptionRecord"));
		waterConsumptionRecord.AddChild(WaterConsumptionPermissions.WaterConsumptionRecord.Create, L("Permission:Create"));
		waterConsumptionRecord.AddChild(WaterConsumptionPermissions.WaterConsumptionRecord.Update, L("Permission:Update"));
		waterConsumptionRecord.AddChild(WaterConsumptionPermissions.WaterConsumptionRecord.Delete, L("Permission:Delete"));
		// The alarm record gets no CRUD children, only Close.
		var waterConsumptionAlarmRecord = myGroup.AddPermission(WaterConsumptionPermissions.WaterConsumptionAlarmRecord.Default, L("Permission:WaterConsumptionAlarmRecord"));
		waterConsumptionAlarmRecord.AddChild(WaterConsumptionPermissions.WaterConsumptionAlarmRecord.Close, L("Permission:Close"));
	}

	/// <summary>
	/// Wraps a key in a LocalizableString bound to WaterConsumptionResource, so the text is looked
	/// up per culture when shown.
	/// </summary>
	private static LocalizableString L(string name)
	{
		return LocalizableString.Create<WaterConsumptionResource>(name);
	}
}
