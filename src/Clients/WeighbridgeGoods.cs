/*
 * Stored goods row, made of a Guid key and a name.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Weighbridge.Clients;

public class WeighbridgeGoods : Entity<Guid>
{
    public string Name { get; set; }
}
