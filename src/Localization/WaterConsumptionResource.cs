namespace Zalvotia.Ics.WaterConsumption.Localization;

/// <summary>
/// 用水本地化资源，文本见同名 .resx 文件
/// </summary>
public class WaterConsumptionResource
{
}
