/*
 * Serves create, read, update, delete and paged listing of weighbridge clients over HTTP. Each
 * action passes its arguments straight to the injected application service and returns that
 * service's task unchanged, so validation, storage and mapping all happen in the service. Because
 * the controller also implements the same service interface, its set of actions has to stay in
 * step with that interface.
 */
using Zalvotia.Ics.Weighbridge.Localization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Weighbridge.Clients.Dtos;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.Weighbridge.Clients;

/// <summary>
/// The remote service name puts these actions in the Weighbridge group that ABP uses when it
/// discovers APIs and builds client proxies.
/// </summary>
[RemoteService(Name = "Weighbridge")]
[Route("/api/ics/weighbridge/weighbridge-client")]
public class WeighbridgeClientController : WeighbridgeController, IWeighbridgeClientAppService
{
    /// <summary>
    /// The injected implementation receives every call; the controller keeps no state of its own.
    /// </summary>
    private readonly IWeighbridgeClientAppService _service;

    public WeighbridgeClientController(IWeighbridgeClientAppService service)
    {
        _service = service;
    }

    [HttpPost]
    [Route("")]
    public virtual Task<WeighbridgeClientDto> CreateAsync(CreateUpdateWeighbridgeClientDto input)
    {
        return _service.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<WeighbridgeClientDto> UpdateAsync(Guid id, CreateUpdateWeighbridgeClientDto input)
    {
        return _service.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _service.DeleteAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<WeighbridgeClientDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<WeighbridgeClientDto>> GetListAsync(PagedAndSortedResultRequestDto input)
    {
        return _service.GetListAsync(input);
    }
}
