// 宿主示例：在本模块上启动 ABP 应用，打印权限树
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Zalvotia.Ics.WaterConsumption;

using var application = await AbpApplicationFactory.CreateAsync<WaterConsumptionApplicationContractsModule>(
	options => options.Configuration.BasePath = AppContext.BaseDirectory);
await application.InitializeAsync();

var localizerFactory = application.ServiceProvider.GetRequiredService<IStringLocalizerFactory>();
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

await application.ShutdownAsync();
