/*
 * Contract for per-goods weight totals, filtered by an optional time range.
 */
namespace Zalvotia.Ics.Weighbridge.Records;

public interface IWeighbridgeReportAppService : IApplicationService
{
    Task<ListResultDto<GoodsNameWeightReportDto>> GetGoodsNameWeightAsync(GoodsNameWeightRequestDto input);
}
