/*
 * Stored receiving-unit row, made of a Guid key and a name.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Weighbridge.Clients;

public class WeighbridgeReceivingUnit : Entity<Guid>
{
    public string Name { get; set; }
}
