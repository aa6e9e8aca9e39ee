/*
 * Registers the .NET string localizer factory that the permission display texts are localized
 * through.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.WaterConsumption;

/// <summary>
/// 用水共享模块：注册本模块的本地化资源
/// </summary>
public class WaterConsumptionDomainSharedModule : AbpModule
{
	public override void ConfigureServices(ServiceConfigurationContext context)
	{
		context.Services.AddLocalization();
	}
}
