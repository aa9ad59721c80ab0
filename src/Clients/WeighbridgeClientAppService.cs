/*
 * Client CRUD comes entirely from the generic base over the weighbridge context, with no extra
 * methods.
 */
namespace Zalvotia.Ics.Weighbridge.Clients;

public class WeighbridgeClientAppService : CrudAppService<WeighbridgeClient, WeighbridgeClientDto, Guid,
    PagedAndSortedResultRequestDto, CreateUpdateWeighbridgeClientDto>, IWeighbridgeClientAppService
{
    public WeighbridgeClientAppService(WeighbridgeDbContext dbContext) : base(dbContext)
    {
    }
}
