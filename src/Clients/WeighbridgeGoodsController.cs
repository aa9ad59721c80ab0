/*
 * Serves CRUD, paged listing and an unpaged full listing of weighbridge goods over HTTP. Every
 * action passes its input directly to the injected goods application service and returns that
 * task, so that service does all checking and data access. Implementing the same interface keeps
 * the routes matched one to one with the service methods.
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

[RemoteService(Name = "Weighbridge")]
[Route("/api/weighbridge/weighbridge-goods")]
public class WeighbridgeGoodsController : WeighbridgeController, IWeighbridgeGoodsAppService
{
    private readonly IWeighbridgeGoodsAppService _service;

    public WeighbridgeGoodsController(IWeighbridgeGoodsAppService service)
    {
        _service = service;
    }

    [HttpPost]
    [Route("")]
    public virtual Task<WeighbridgeGoodsDto> CreateAsync(CreateUpdateWeighbridgeGoodsDto input)
    {
        return _service.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<WeighbridgeGoodsDto> UpdateAsync(Guid id, CreateUpdateWeighbridgeGoodsDto input)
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
    public virtual Task<WeighbridgeGoodsDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<WeighbridgeGoodsDto>> GetListAsync(
        PagedAndSortedResultRequestDto input)
    {
        return _service.GetListAsync(input);
    }

    /// <summary>
    /// The literal "all" segment ranks above the "{id}" parameter in attribute routing, so GET
    /// .../all reaches this action. It takes no paging input and returns a ListResultDto with no
    /// total count. Unlike the other actions it is not virtual.
    /// </summary>
    [HttpGet]
    [Route("all")]
    public Task<ListResultDto<WeighbridgeGoodsDto>> GetAllListAsync()
    {
        return _service.GetAllListAsync();
    }
}
