using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Weighbridge;

/// <summary>
/// Empty module that registers no services or configuration of its own.
/// </summary>
public class WeighbridgeApplicationContractsModule : AbpModule
{
}
