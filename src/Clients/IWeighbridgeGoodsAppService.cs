/*
 * CRUD contract for goods, plus an unpaged call that returns every goods row.
 */
namespace Zalvotia.Ics.Weighbridge.Clients;

public interface IWeighbridgeGoodsAppService : ICrudAppService<WeighbridgeGoodsDto, Guid,
    PagedAndSortedResultRequestDto, CreateUpdateWeighbridgeGoodsDto>
{
    Task<ListResultDto<WeighbridgeGoodsDto>> GetAllListAsync();
}
