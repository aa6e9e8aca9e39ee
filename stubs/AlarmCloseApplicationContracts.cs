// Stand-in for the contracts of Zalvotia.Ics.AlarmClose, another module of this product that is not in this repository.
using Volo.Abp.Application.Dtos;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.AlarmClose
{
	public class AlarmCloseApplicationContractsModule : AbpModule
	{
	}
}

namespace Zalvotia.Ics.AlarmClose.Infos.Dtos
{
	public class CloseInfoDto<TKey> : EntityDto<TKey>
	{
	}
}
