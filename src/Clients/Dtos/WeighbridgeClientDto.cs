/*
 * Read model and create/update input for a client, each holding only a name.
 */
namespace Zalvotia.Ics.Weighbridge.Clients.Dtos;

public class WeighbridgeClientDto : EntityDto<Guid>
{
    public string Name { get; set; }
}

public class CreateUpdateWeighbridgeClientDto
{
    public string Name { get; set; }
}
