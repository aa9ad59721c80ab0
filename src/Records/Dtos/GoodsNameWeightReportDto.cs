/*
 * Report shapes: a goods name with its total weight, the subclass that the grouping query fills,
 * and optional time bounds for filtering.
 */
namespace Zalvotia.Ics.Weighbridge.Records.Dtos;

public class GoodsNameWeightReportDto
{
    public string GoodsName { get; set; }

    public double Weight { get; set; }
}

public class WeighbridgeGoodsNameWeightReportDto : GoodsNameWeightReportDto
{
}

public class GoodsNameWeightRequestDto
{
    public DateTime? StartTime { get; set; }

    public DateTime? EndTime { get; set; }
}
