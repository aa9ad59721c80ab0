// Stand-in for the ABP package Volo.Abp.AspNetCore.Mvc, which no registry here serves.
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.Extensions.Localization;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc;

public abstract class AbpController : Controller
{
    protected Type LocalizationResource { get; set; }

    protected IStringLocalizer L =>
        HttpContext.RequestServices.GetRequiredService<IStringLocalizerFactory>().Create(LocalizationResource);
}

public class AbpAspNetCoreMvcModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddLocalization();
        context.Services.ExecutePreConfiguredActions(context.Services.AddControllers(options =>
        {
            options.Conventions.Add(new BodyBindingConvention());
            options.Filters.Add(new EntityNotFoundFilter());
        }));
    }

    private class BodyBindingConvention : IActionModelConvention
    {
        public void Apply(ActionModel action)
        {
            if (!action.Attributes.Any(a => a is HttpPostAttribute or HttpPutAttribute))
            {
                return;
            }

            foreach (var parameter in action.Parameters.Where(p => p.BindingInfo == null && p.ParameterType.IsClass))
            {
                parameter.BindingInfo = BindingInfo.GetBindingInfo([new FromBodyAttribute()]);
            }
        }
    }

    private class EntityNotFoundFilter : IExceptionFilter
    {
        public void OnException(ExceptionContext context)
        {
            if (context.Exception is EntityNotFoundException)
            {
                // This stub gives a bare 404 with no body, whereas ABP's exception handling also
                // writes its JSON error response.
                context.Result = new NotFoundResult();
            }
        }
    }
}

public static class AbpMvcBuilderExtensions
{
    public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
    {
        if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(p => p.Assembly == assembly))
        {
            mvcBuilder.AddApplicationPart(assembly);
        }
    }
}
