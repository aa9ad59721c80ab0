/*
 * Read model and create/update input for goods, each holding only a name.
 */
namespace Zalvotia.Ics.Weighbridge.Clients.Dtos;

public class WeighbridgeGoodsDto : EntityDto<Guid>
{
    public string Name { get; set; }
}

public class CreateUpdateWeighbridgeGoodsDto
{
    public string Name { get; set; }
}
