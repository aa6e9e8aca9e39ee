/*
 * Names used to identify this module as a remote service.
 */
namespace Zalvotia.Ics.WaterConsumption;

public class WaterConsumptionRemoteServiceConsts
{
    public const string RemoteServiceName = "WaterConsumption";

    public const string ModuleName = "waterConsumption";
}
