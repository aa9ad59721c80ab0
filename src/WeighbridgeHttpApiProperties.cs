/*
 * Holds a settable, process-wide API prefix that defaults to "api/ics".
 */
namespace Zalvotia.Ics.Weighbridge;

public static class WeighbridgeHttpApiProperties
{
    public static string HttpApiPrefix { get; set; } = "api/ics";
}
