// Stand-in for Volo.Abp.Ddd.Application.Contracts, which no registry here serves: only the members that this module calls.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Modularity;

namespace Volo.Abp.Application
{
	public class AbpDddApplicationContractsModule : AbpModule
	{
	}
}

namespace Volo.Abp.Application.Dtos
{
	[Serializable]
	public class EntityDto<TKey>
	{
		public TKey Id { get; set; }
	}

	[Serializable]
	public class PagedAndSortedResultRequestDto
	{
		public int SkipCount { get; set; }

		/// <summary>
		/// Real ABP validates SkipCount as non-negative and MaxResultCount from 1 up to a cap of
		/// 1000; this class checks neither.
		/// </summary>
		public int MaxResultCount { get; set; } = 10;

		public string Sorting { get; set; }
	}

	[Serializable]
	public class ListResultDto<T>
	{
		public IReadOnlyList<T> Items { get; set; }

		public ListResultDto(IReadOnlyList<T> items)
		{
			Items = items;
		}
	}

	[Serializable]
	public class PagedResultDto<T> : ListResultDto<T>
	{
		public long TotalCount { get; set; }

		public PagedResultDto(long totalCount, IReadOnlyList<T> items) : base(items)
		{
			TotalCount = totalCount;
		}
	}
}

namespace Volo.Abp.Application.Services
{
	public interface ICrudAppService<TEntityDto, in TKey, in TGetListInput, in TCreateInput, in TUpdateInput>
	{
		Task<TEntityDto> GetAsync(TKey id);

		Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input);

		Task<TEntityDto> CreateAsync(TCreateInput input);

		Task<TEntityDto> UpdateAsync(TKey id, TUpdateInput input);

		Task DeleteAsync(TKey id);
	}
}
