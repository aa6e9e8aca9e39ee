/*
 * Tests the module end to end by booting the real application over a fresh SQLite file and calling
 * its services. xUnit creates a new instance per test, so the constructor starts the application
 * and Dispose stops it and deletes the file, isolating each test's data. Permission tests compare
 * localized texts in two cultures; device tests cover CRUD, filtering, sorting and paging.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Xunit;
using Zalvotia.Ics.WaterConsumption.EntityFrameworkCore;
using Zalvotia.Ics.WaterConsumption.Infos;
using Zalvotia.Ics.WaterConsumption.Infos.Dtos;
using Zalvotia.Ics.WaterConsumption.Permissions;

namespace Zalvotia.Ics.WaterConsumption;

/// <summary>
/// 在本模块上启动应用（与示例相同，数据库为临时文件），经由应用的服务测试
/// </summary>
public class WaterConsumptionModuleTests : IDisposable
{
	/// <summary>
	/// GetTempFileName leaves an empty file, which EnsureCreated fills with tables because it has
	/// none.
	/// </summary>
	private readonly string _databaseFile = Path.GetTempFileName();
	private readonly IAbpApplicationWithInternalServiceProvider _application;

	public WaterConsumptionModuleTests()
	{
		// Command-line arguments override configuration, pointing the Default connection at the
		// temp file and turning the Abp telemetry setting off.
		_application = AbpApplicationFactory.Create<WaterConsumptionApplicationModule>(options => options.Configuration.CommandLineArgs = new[]
		{
			"--Abp:Telemetry:IsEnabled=false",
			"--ConnectionStrings:Default=Data Source=" + _databaseFile
		});
		_application.Initialize();
	}

	public void Dispose()
	{
		_application.Shutdown();
		_application.Dispose();
		File.Delete(_databaseFile);
	}

	/// <summary>
	/// 每次在新的作用域中取服务，如同一次新的请求，读到的是数据库里的数据
	/// </summary>
	private T Get<T>() => _application.ServiceProvider.CreateScope().ServiceProvider.GetRequiredService<T>();

	private IWaterConsumptionClientAppService Devices => Get<IWaterConsumptionClientAppService>();

	private async Task CreateAsync(params string[] codesAndNames)
	{
		for (var i = 0; i < codesAndNames.Length; i += 2)
		{
			await Devices.CreateAsync(new CreateUpdateWaterConsumptionClientDto { Code = codesAndNames[i], Name = codesAndNames[i + 1] });
		}
	}

	/// <summary>
	/// 权限组及其下的所有权限，按定义的顺序
	/// </summary>
	private PermissionDefinition[] DefinedPermissions()
	{
		var group = Assert.Single(Get<PermissionDefinitionManager>().GetGroups());
		// Flattens two levels in order: group, first permission, its children, second permission,
		// its children and so on; deeper levels are left out.
		return group.Children.SelectMany(permission => permission.Children.Prepend(permission)).Prepend(group).ToArray();
	}

	[Fact]
	public void Defines_the_permission_group_with_texts_in_english_and_chinese()
	{
		var all = DefinedPermissions();
		Assert.Equal(WaterConsumptionPermissions.GroupName, all[0].Name);
		// Four permissions with three, three, three and one children make 1 + 4 + 10 = 15 entries,
		// the last being the fourth permission's only child.
		Assert.Equal(new[] { 3, 3, 3, 1 }, all[0].Children.Select(permission => permission.Children.Count));
		Assert.Equal(WaterConsumptionPermissions.WaterConsumptionAlarmRecord.Close, all[^1].Name);

		var localizerFactory = Get<IStringLocalizerFactory>();
		LocalizedString[] Texts(string culture)
		{
			// Setting the current UI culture selects the language the localizer returns.
			CultureInfo.CurrentUICulture = new CultureInfo(culture);
			return all.Select(permission => permission.DisplayName.Localize(localizerFactory)).ToArray();
		}
		var english = Texts("en");
		var chinese = Texts("zh-Hans");
		Assert.All(english, text => Assert.False(text.ResourceNotFound));
		// Only English is checked for missing keys; this line then requires each Chinese text to
		// differ from its English one.
		Assert.All(english.Zip(chinese), texts => Assert.NotEqual(texts.First.Value, texts.Second.Value));
		Assert.Equal(("Water consumption", "用水管理"), (english[0].Value, chinese[0].Value));
		Assert.Equal(("Close", "关闭"), (english[^1].Value, chinese[^1].Value));
	}

	[Fact]
	public void GetAll_lists_the_group_and_every_defined_permission()
	{
		Assert.Equal(DefinedPermissions().Select(permission => permission.Name).Order(), WaterConsumptionPermissions.GetAll().Order());
	}

	[Fact]
	public async Task Creates_gets_updates_and_deletes_a_device()
	{
		var created = await Devices.CreateAsync(new CreateUpdateWaterConsumptionClientDto { Code = "A-1", Name = "Boiler", CurrentNum = 12.5, Remark = "east" });
		var fetched = await Devices.GetAsync(created.Id);
		Assert.Equal(("A-1", "Boiler", 12.5, "east"), (fetched.Code, fetched.Name, fetched.CurrentNum, fetched.Remark));

		var dbContext = Get<WaterConsumptionDbContext>();
		(await dbContext.WaterConsumptionClients.FindAsync(created.Id)).PlanValue = 30;
		await dbContext.SaveChangesAsync();
		var groupId = Guid.NewGuid();
		// Remark is left out, so the update overwrites it with null, while PlanValue survives.
		await Devices.UpdateAsync(created.Id, new CreateUpdateWaterConsumptionClientDto { Code = "B-2", Name = "Canteen", CurrentNum = 20, MessageCenterGroupId = groupId });
		fetched = await Devices.GetAsync(created.Id);
		Assert.Equal(("B-2", "Canteen", 20.0, null, groupId, 30.0), (fetched.Code, fetched.Name, fetched.CurrentNum, fetched.Remark, fetched.MessageCenterGroupId, fetched.PlanValue));

		await Devices.DeleteAsync(created.Id);
		var error = await Assert.ThrowsAsync<AbpException>(() => Devices.GetAsync(created.Id));
		Assert.Contains(created.Id.ToString(), error.Message);
		await Assert.ThrowsAsync<AbpException>(() => Devices.UpdateAsync(created.Id, new CreateUpdateWaterConsumptionClientDto()));
	}

	[Fact]
	public async Task GetList_filters_sorts_and_pages()
	{
		await CreateAsync("C-3", "Office", "B-2", "Canteen A", "A-1", "Boiler");
		async Task<string> ListAsync(WaterConsumptionClientGetListInput input)
		{
			var result = await Devices.GetListAsync(input);
			return result.TotalCount + ":" + string.Join(",", result.Items.Select(device => device.Code));
		}

		Assert.Equal("1:A-1", await ListAsync(new WaterConsumptionClientGetListInput { Code = "A-1" }));
		// Code and Name must match exactly, so partial values find nothing; only Filter matches
		// substrings.
		Assert.Equal("0:", await ListAsync(new WaterConsumptionClientGetListInput { Code = "A" }));
		Assert.Equal("1:B-2", await ListAsync(new WaterConsumptionClientGetListInput { Name = "Canteen A" }));
		Assert.Equal("0:", await ListAsync(new WaterConsumptionClientGetListInput { Name = "Canteen" }));
		// Filter "A" matches A-1 by code and B-2 by its name Canteen A, returned in Code order.
		Assert.Equal("2:A-1,B-2", await ListAsync(new WaterConsumptionClientGetListInput { Filter = "A" }));
		Assert.Equal("3:A-1,B-2,C-3", await ListAsync(new WaterConsumptionClientGetListInput { Code = " ", Name = "", Filter = " " }));
		// Name descending gives C-3 (Office), B-2 (Canteen A), A-1 (Boiler); skipping one and
		// taking two leaves B-2, A-1 while the count stays 3.
		Assert.Equal("3:B-2,A-1", await ListAsync(new WaterConsumptionClientGetListInput { Sorting = "Name desc", SkipCount = 1, MaxResultCount = 2 }));
	}

	[Fact]
	public async Task GetAllList_returns_every_device_by_code_unpaged()
	{
		// Eleven devices, one more than the request DTO's default page size of ten, show the list
		// is unpaged; zero padding keeps string order numeric.
		var codes = Enumerable.Range(1, 11).Select(i => $"D-{i:00}").ToArray();
		await CreateAsync(codes.Reverse().SelectMany(code => new[] { code, code }).ToArray());
		Assert.Equal(codes, (await Devices.GetAllListAsync()).Items.Select(device => device.Code));
	}
}
