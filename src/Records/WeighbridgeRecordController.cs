/*
 * Serves weighbridge records over HTTP: fetch one by id, fetch the current record for a tenant,
 * list them with filters and paging, update one, and list a goods-name weight report. Each action
 * calls the matching method on the injected record service and returns its task. No create or
 * delete route is exposed.
 */
using Zalvotia.Ics.Weighbridge.Localization;
using Zalvotia.Ics.Weighbridge.Records.Dtos;
using System;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.Weighbridge.Records;

[RemoteService(Name = "Weighbridge")]
[Route("/api/ics/weighbridge/records/record")]
public class WeighbridgeRecordController : WeighbridgeController, IWeighbridgeRecordAppService
{
    private readonly IWeighbridgeRecordAppService _service;

    public WeighbridgeRecordController(IWeighbridgeRecordAppService service)
    {
        LocalizationResource = typeof(WeighbridgeResource);
        _service = service;
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<WeighbridgeRecordDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    /// <summary>
    /// The tenant id comes from the URL path rather than the current user's context, so a caller
    /// can ask for any tenant's current record.
    /// </summary>
    [HttpGet]
    [Route("current/{tenantId}")]
    public Task<WeighbridgeRecordDto> GetCurrentAsync([FromRoute] Guid tenantId)
    {
        return _service.GetCurrentAsync(tenantId);
    }


    [HttpGet]
    [Route("goodsname-report")]
    public Task<ListResultDto<WeighbridgeGoodsNameWeightReportDto>> GetGoodsNameReportListAsync()
    {
        return _service.GetGoodsNameReportListAsync();
    }

    /// <summary>
    /// On this GET the filter and paging fields of the request DTO are bound from the query string.
    /// </summary>
    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<WeighbridgeRecordDto>> GetListAsync(WeighbridgeRecordRequestDto input)
    {
        return _service.GetListAsync(input);
    }

    /// <summary>
    /// Explicit binding takes the id from the path and the changed fields from the JSON body.
    /// </summary>
    [HttpPut]
    [Route("{id}")]
    public Task<WeighbridgeRecordDto> UpdateAsync([FromRoute] Guid id, [FromBody] UpdateWeighbridgeRecordDto input)
    {
        return _service.UpdateAsync(id, input);
    }
}
