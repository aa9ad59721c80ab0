/*
 * A class with no members, so only its type identity can matter to code that uses it.
 */
namespace Zalvotia.Ics.Weighbridge.Localization;

public class WeighbridgeResource
{
}
