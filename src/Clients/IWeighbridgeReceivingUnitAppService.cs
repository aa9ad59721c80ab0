/*
 * CRUD contract for receiving units, plus an unpaged call that returns every receiving-unit row.
 */
namespace Zalvotia.Ics.Weighbridge.Clients;

public interface IWeighbridgeReceivingUnitAppService : ICrudAppService<WeighbridgeReceivingUnitDto, Guid,
    PagedAndSortedResultRequestDto, CreateUpdateWeighbridgeReceivingUnitDto>
{
    Task<ListResultDto<WeighbridgeReceivingUnitDto>> GetAllListAsync();
}
