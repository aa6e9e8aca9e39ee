// 宿主示例：在本模块上启动 ABP 应用，打印权限树；给出编码与名称时添加该设备，再列出所有设备
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Zalvotia.Ics.WaterConsumption;
using Zalvotia.Ics.WaterConsumption.Infos;
using Zalvotia.Ics.WaterConsumption.Infos.Dtos;

// BasePath points configuration at the executable's folder, so the Default connection string the
// module reads is found there whatever the working directory.
using var application = await AbpApplicationFactory.CreateAsync<WaterConsumptionApplicationModule>(
	options => options.Configuration.BasePath = AppContext.BaseDirectory);
// Initialization runs the module's OnApplicationInitialization, which creates the database, so it
// must come before any service call below.
await application.InitializeAsync();

var localizerFactory = application.ServiceProvider.GetRequiredService<IStringLocalizerFactory>();
// Prints a definition and then its children recursively, each level indented two more spaces.
void Print(PermissionDefinition permission, string indent)
{
	Console.WriteLine($"{indent}{permission.Name}: {permission.DisplayName.Localize(localizerFactory)}");
	foreach (var child in permission.Children)
	{
		Print(child, indent + "  ");
	}
}
foreach (var group in application.ServiceProvider.GetRequiredService<PermissionDefinitionManager>().GetGroups())
{
	Print(group, "");
}

var devices = application.ServiceProvider.GetRequiredService<IWaterConsumptionClientAppService>();
// Exactly two arguments, code then name, add a device first; any other count only lists.
if (args.Length == 2)
{
	await devices.CreateAsync(new CreateUpdateWaterConsumptionClientDto { Code = args[0], Name = args[1] });
}
foreach (var device in (await devices.GetAllListAsync()).Items)
{
	Console.WriteLine($"{device.Code} {device.Name} {device.CurrentNum}");
}

await application.ShutdownAsync();
