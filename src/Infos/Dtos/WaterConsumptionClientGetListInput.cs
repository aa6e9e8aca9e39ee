/*
 * Carries list-query parameters: paging and sorting inherited from the ABP request base, plus
 * optional client code, name and free-text filter values.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.WaterConsumption.Infos.Dtos
{
	/// <summary>
	/// 列表请求
	/// </summary>
	[Serializable]
	public class WaterConsumptionClientGetListInput : PagedAndSortedResultRequestDto
	{
		/// <inheritdoc cref="WaterConsumptionClient.Code"/>
		public string Code { get; set; }

		/// <inheritdoc cref="WaterConsumptionClient.Name"/>
		public string Name { get; set; }

		public string Filter { get; set; }
	}
}
