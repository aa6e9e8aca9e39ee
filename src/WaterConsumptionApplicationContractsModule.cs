/*
 * ABP module for these contracts; the DependsOn attributes make ABP load the shared domain,
 * application contract, authorization and alarm-close modules first.
 */
using Zalvotia.Ics.AlarmClose;
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.WaterConsumption;

[DependsOn(
    typeof(WaterConsumptionDomainSharedModule),
    typeof(AbpDddApplicationContractsModule),
    typeof(AbpAuthorizationModule)
    )]
[DependsOn(typeof(AlarmCloseApplicationContractsModule))]
public class WaterConsumptionApplicationContractsModule : AbpModule
{
}
