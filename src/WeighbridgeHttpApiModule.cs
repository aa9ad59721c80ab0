/*
 * ABP module for the HTTP API layer. Before services are configured, it adds this assembly to MVC
 * so that its controllers are discovered. It then extends the Weighbridge localization resource
 * with the ABP UI resource.
 */
using Localization.Resources.AbpUi;
using Zalvotia.Ics.Weighbridge.Localization;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Weighbridge;

[DependsOn(typeof(WeighbridgeApplicationContractsModule), typeof(AbpAspNetCoreMvcModule))]
public class WeighbridgeHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // The "IfNotExists" variant avoids adding the assembly twice when another module has
            // already registered it.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(WeighbridgeHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            // With AbpUiResource as a base type, any key missing from WeighbridgeResource falls
            // back to the shared UI strings.
            options.Resources
                .Get<WeighbridgeResource>()
                .AddBaseTypes(typeof(AbpUiResource));
        });
    }
}
