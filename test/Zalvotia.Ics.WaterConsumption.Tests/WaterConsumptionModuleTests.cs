using System;
using System.Globalization;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Xunit;
using Zalvotia.Ics.WaterConsumption.Permissions;

namespace Zalvotia.Ics.WaterConsumption;

/// <summary>
/// 在本模块上启动应用（与示例相同），经由应用的服务测试
/// </summary>
public class WaterConsumptionModuleTests : IDisposable
{
	private readonly IAbpApplicationWithInternalServiceProvider _application;

	public WaterConsumptionModuleTests()
	{
		_application = AbpApplicationFactory.Create<WaterConsumptionApplicationContractsModule>(
			options => options.Configuration.CommandLineArgs = new[] { "--Abp:Telemetry:IsEnabled=false" });
		_application.Initialize();
	}

	public void Dispose()
	{
		_application.Shutdown();
		_application.Dispose();
	}

	private T Get<T>() => _application.ServiceProvider.GetRequiredService<T>();

	[Fact]
	public void Defines_the_permission_group_with_texts_in_english_and_chinese()
	{
		var group = Assert.Single(Get<PermissionDefinitionManager>().GetGroups());
		Assert.Equal(WaterConsumptionPermissions.GroupName, group.Name);
		Assert.Equal(new[] { 3, 3, 3, 1 }, group.Children.Select(permission => permission.Children.Count));
		var all = group.Children.SelectMany(permission => permission.Children.Prepend(permission)).Prepend(group).ToList();
		Assert.Equal(WaterConsumptionPermissions.WaterConsumptionAlarmRecord.Close, all[^1].Name);

		var localizerFactory = Get<IStringLocalizerFactory>();
		LocalizedString[] Texts(string culture)
		{
			CultureInfo.CurrentUICulture = new CultureInfo(culture);
			return all.Select(permission => permission.DisplayName.Localize(localizerFactory)).ToArray();
		}
		var english = Texts("en");
		var chinese = Texts("zh-Hans");
		Assert.All(english, text => Assert.False(text.ResourceNotFound));
		Assert.All(english.Zip(chinese), texts => Assert.NotEqual(texts.First.Value, texts.Second.Value));
		Assert.Equal(("Water consumption", "用水管理"), (english[0].Value, chinese[0].Value));
		Assert.Equal(("Close", "关闭"), (english[^1].Value, chinese[^1].Value));
	}

	[Fact]
	public void GetAll_lists_the_group_and_every_defined_permission()
	{
		var group = Get<PermissionDefinitionManager>().GetGroups()[0];
		var defined = group.Children.SelectMany(permission => permission.Children.Prepend(permission)).Select(permission => permission.Name).Prepend(group.Name);
		Assert.Equal(defined.Order(), WaterConsumptionPermissions.GetAll().Order());
	}
}
