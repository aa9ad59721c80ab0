/*
 * Record API contract: get by id, the current record for a tenant, all-time per-goods totals, a
 * paged list and a goods-name update; it declares no create or delete.
 */
namespace Zalvotia.Ics.Weighbridge.Records;

public interface IWeighbridgeRecordAppService : IApplicationService
{
    Task<WeighbridgeRecordDto> GetAsync(Guid id);

    Task<WeighbridgeRecordDto> GetCurrentAsync(Guid tenantId);

    Task<ListResultDto<WeighbridgeGoodsNameWeightReportDto>> GetGoodsNameReportListAsync();

    Task<PagedResultDto<WeighbridgeRecordDto>> GetListAsync(WeighbridgeRecordRequestDto input);

    Task<WeighbridgeRecordDto> UpdateAsync(Guid id, UpdateWeighbridgeRecordDto input);
}
