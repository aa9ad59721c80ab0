/*
 * CRUD contract for clients with Guid keys, paged and sorted lists, and one shared create/update
 * input.
 */
namespace Zalvotia.Ics.Weighbridge.Clients;

public interface IWeighbridgeClientAppService : ICrudAppService<WeighbridgeClientDto, Guid,
    PagedAndSortedResultRequestDto, CreateUpdateWeighbridgeClientDto>
{
}
