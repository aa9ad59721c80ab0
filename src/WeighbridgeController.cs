/*
 * Base for this module's controllers; it sets the Weighbridge localization resource so that L in
 * derived controllers reads its strings.
 */
using Zalvotia.Ics.Weighbridge.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.Weighbridge;

/* Inherit your controllers from this class.
 */
public abstract class WeighbridgeController : AbpController
{
    protected WeighbridgeController()
    {
        LocalizationResource = typeof(WeighbridgeResource);
    }
}
