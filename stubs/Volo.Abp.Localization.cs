// Stand-in for the ABP package Volo.Abp.Localization, which no registry here serves.
namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        public LocalizationResource Get<TResource>()
        {
            // An unknown type gets a new empty resource here, whereas ABP's dictionary throws for
            // an unregistered type.
            TryAdd(typeof(TResource), new LocalizationResource());
            return this[typeof(TResource)];
        }
    }

    public class LocalizationResource
    {
        public List<Type> BaseTypes { get; } = new();

        public LocalizationResource AddBaseTypes(params Type[] types)
        {
            BaseTypes.AddRange(types);
            return this;
        }
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource
    {
    }
}
