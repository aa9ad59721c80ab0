/*
 * Read model and create/update input for a receiving unit, each holding only a name.
 */
namespace Zalvotia.Ics.Weighbridge.Clients.Dtos;

public class WeighbridgeReceivingUnitDto : EntityDto<Guid>
{
    public string Name { get; set; }
}

public class CreateUpdateWeighbridgeReceivingUnitDto
{
    public string Name { get; set; }
}
