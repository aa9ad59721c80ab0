/*
 * Receiving-unit CRUD comes from the generic base over the weighbridge context, which is extended
 * with one unpaged list of all rows.
 */
namespace Zalvotia.Ics.Weighbridge.Clients;

public class WeighbridgeReceivingUnitAppService : CrudAppService<WeighbridgeReceivingUnit, WeighbridgeReceivingUnitDto, Guid,
    PagedAndSortedResultRequestDto, CreateUpdateWeighbridgeReceivingUnitDto>, IWeighbridgeReceivingUnitAppService
{
    public WeighbridgeReceivingUnitAppService(WeighbridgeDbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// Loads the whole table in no set order, with no paging, sorting or total count, so every row
    /// comes back at once.
    /// </summary>
    public async Task<ListResultDto<WeighbridgeReceivingUnitDto>> GetAllListAsync()
    {
        return new ListResultDto<WeighbridgeReceivingUnitDto> { Items = await MapToDtoListAsync(DbSet) };
    }
}
