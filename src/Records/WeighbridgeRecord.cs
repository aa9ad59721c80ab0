/*
 * Stored weighing, made of an optional tenant, goods name, weight and creation time; the reports
 * group, sum and filter on these fields.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Weighbridge.Records;

public class WeighbridgeRecord : Entity<Guid>
{
    public Guid? TenantId { get; set; }

    public string GoodsName { get; set; }

    public double Weight { get; set; }

    public DateTime CreationTime { get; set; }
}
