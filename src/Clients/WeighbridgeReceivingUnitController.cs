/*
 * Serves CRUD, paged listing and an unpaged full listing of weighbridge receiving units over HTTP.
 * Each action hands its arguments to the injected receiving-unit application service and returns
 * the resulting task unchanged, so the service alone decides validation, persistence and DTO
 * mapping. The controller implements that service interface, which keeps both sides' method sets
 * the same.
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
[Route("/api/weighbridge/weighbridge-receiving-unit")]
public class WeighbridgeReceivingUnitController : WeighbridgeController, IWeighbridgeReceivingUnitAppService
{
    /// <summary>
    /// This field is set once in the constructor and used by every action.
    /// </summary>
    private readonly IWeighbridgeReceivingUnitAppService _service;

    public WeighbridgeReceivingUnitController(IWeighbridgeReceivingUnitAppService service)
    {
        _service = service;
    }

    [HttpPost]
    [Route("")]
    public virtual Task<WeighbridgeReceivingUnitDto> CreateAsync(CreateUpdateWeighbridgeReceivingUnitDto input)
    {
        return _service.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<WeighbridgeReceivingUnitDto> UpdateAsync(Guid id, CreateUpdateWeighbridgeReceivingUnitDto input)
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
    public virtual Task<WeighbridgeReceivingUnitDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<WeighbridgeReceivingUnitDto>> GetListAsync(
        PagedAndSortedResultRequestDto input)
    {
        return _service.GetListAsync(input);
    }

    /// <summary>
    /// Routing tries the literal "all" before the "{id}" template, so this route is not read as an
    /// id. The action returns every unit the service yields, without paging or a total, and, unlike
    /// its neighbours, it cannot be overridden.
    /// </summary>
    [HttpGet]
    [Route("all")]
    public Task<ListResultDto<WeighbridgeReceivingUnitDto>> GetAllListAsync()
    {
        return _service.GetAllListAsync();
    }
}
