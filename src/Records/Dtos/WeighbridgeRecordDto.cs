/*
 * Record read model that mirrors the stored entity, together with the paged list request and the
 * update input.
 */
namespace Zalvotia.Ics.Weighbridge.Records.Dtos;

public class WeighbridgeRecordDto : EntityDto<Guid>
{
    public Guid? TenantId { get; set; }

    public string GoodsName { get; set; }

    public double Weight { get; set; }

    public DateTime CreationTime { get; set; }
}

public class WeighbridgeRecordRequestDto : PagedAndSortedResultRequestDto
{
}

/// <summary>
/// Carries only the goods name, so an update leaves the weight, tenant and time as stored.
/// </summary>
public class UpdateWeighbridgeRecordDto
{
    public string GoodsName { get; set; }
}
