/*
 * Serves weighbridge records through the generic CRUD base. It adds a newest-first default order,
 * a latest-record lookup per tenant, and an all-time per-goods total that reuses the report
 * service's grouping query.
 */
namespace Zalvotia.Ics.Weighbridge.Records;

public class WeighbridgeRecordAppService : CrudAppService<WeighbridgeRecord, WeighbridgeRecordDto, Guid,
    WeighbridgeRecordRequestDto, UpdateWeighbridgeRecordDto>, IWeighbridgeRecordAppService
{
    public WeighbridgeRecordAppService(WeighbridgeDbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// Applies when a request gives no Sorting, so pages list the newest weighings first.
    /// </summary>
    protected override string DefaultSorting => "CreationTime desc";

    public async Task<WeighbridgeRecordDto> GetCurrentAsync(Guid tenantId)
    {
        var record = await DbSet.Where(r => r.TenantId == tenantId)
            .OrderByDescending(r => r.CreationTime).FirstOrDefaultAsync();
        // Returns null rather than throwing when the tenant has no records.
        return record == null ? null : MapToDto(record);
    }

    public async Task<ListResultDto<WeighbridgeGoodsNameWeightReportDto>> GetGoodsNameReportListAsync()
    {
        return new ListResultDto<WeighbridgeGoodsNameWeightReportDto>
        {
            Items = await WeighbridgeReportAppService.SumWeightByGoodsNameAsync(DbSet)
        };
    }
}
