/*
 * Builds per-goods weight totals over an optional time window. Its static grouping query is also
 * called by the record service for the unfiltered summary.
 */
namespace Zalvotia.Ics.Weighbridge.Records;

public class WeighbridgeReportAppService : ApplicationService, IWeighbridgeReportAppService
{
    private readonly WeighbridgeDbContext _dbContext;

    public WeighbridgeReportAppService(WeighbridgeDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<ListResultDto<GoodsNameWeightReportDto>> GetGoodsNameWeightAsync(GoodsNameWeightRequestDto input)
    {
        return new ListResultDto<GoodsNameWeightReportDto>
        {
            Items = await SumWeightByGoodsNameAsync(_dbContext.WeighbridgeRecords.Where(r =>
                (input.StartTime == null || r.CreationTime >= input.StartTime) &&
                (input.EndTime == null || r.CreationTime <= input.EndTime)))
        };
    }

    public static Task<List<WeighbridgeGoodsNameWeightReportDto>> SumWeightByGoodsNameAsync(
        IQueryable<WeighbridgeRecord> records)
    {
        // Grouping and summing run in the database query, so two Sand records of 10.5 and 7 become
        // one Sand row of 17.5.
        return records.GroupBy(r => r.GoodsName)
            .Select(g => new WeighbridgeGoodsNameWeightReportDto { GoodsName = g.Key, Weight = g.Sum(r => r.Weight) })
            .ToListAsync();
    }
}
