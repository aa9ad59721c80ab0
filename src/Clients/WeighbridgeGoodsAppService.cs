/*
 * Goods CRUD comes from the generic base over the weighbridge context, which is extended with one
 * unpaged list of all rows.
 */
namespace Zalvotia.Ics.Weighbridge.Clients;

public class WeighbridgeGoodsAppService : CrudAppService<WeighbridgeGoods, WeighbridgeGoodsDto, Guid,
    PagedAndSortedResultRequestDto, CreateUpdateWeighbridgeGoodsDto>, IWeighbridgeGoodsAppService
{
    public WeighbridgeGoodsAppService(WeighbridgeDbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// Reads the whole table with no paging, sorting or total count, unlike GetListAsync.
    /// </summary>
    public async Task<ListResultDto<WeighbridgeGoodsDto>> GetAllListAsync()
    {
        return new ListResultDto<WeighbridgeGoodsDto> { Items = await MapToDtoListAsync(DbSet) };
    }
}
