// Stand-in for the ABP packages Volo.Abp.Ddd.Application(.Contracts) and Volo.Abp.Ddd.Domain, which no registry here serves.
using System.Linq.Dynamic.Core;
using Volo.Abp;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.Application.Dtos
{
    public class EntityDto<TKey>
    {
        public TKey Id { get; set; }
    }

    public class ListResultDto<T>
    {
        public IReadOnlyList<T> Items { get; set; }
    }

    public class PagedResultDto<T> : ListResultDto<T>
    {
        public long TotalCount { get; set; }
    }

    public class PagedAndSortedResultRequestDto
    {
        public int SkipCount { get; set; }

        /// <summary>
        /// No range check is applied here, whereas ABP validates MaxResultCount against a maximum.
        /// </summary>
        public int MaxResultCount { get; set; } = 10;

        public string Sorting { get; set; }
    }
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService : IRemoteService
    {
    }

    public interface ICrudAppService<TEntityDto, in TKey, in TGetListInput, in TCreateUpdateInput> : IApplicationService
    {
        Task<TEntityDto> GetAsync(TKey id);

        Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input);

        Task<TEntityDto> CreateAsync(TCreateUpdateInput input);

        Task<TEntityDto> UpdateAsync(TKey id, TCreateUpdateInput input);

        Task DeleteAsync(TKey id);
    }

    /// <summary>
    /// Empty here, whereas ABP's base supplies helpers such as object mapping, the current user and
    /// localization.
    /// </summary>
    public abstract class ApplicationService : IApplicationService, ITransientDependency
    {
    }

    /// <summary>
    /// Reads EF Core directly and maps by reflection over same-named properties, whereas ABP's
    /// version works through repositories, an object mapper and permission checks.
    /// </summary>
    public abstract class CrudAppService<TEntity, TEntityDto, TKey, TGetListInput, TCreateUpdateInput> : ApplicationService
        where TEntity : Entity<TKey>, new()
        where TEntityDto : new()
        where TGetListInput : PagedAndSortedResultRequestDto
    {
        private readonly DbContext _dbContext;

        protected CrudAppService(DbContext dbContext)
        {
            _dbContext = dbContext;
        }

        protected DbSet<TEntity> DbSet => _dbContext.Set<TEntity>();

        protected virtual string DefaultSorting => "Id";

        public virtual async Task<TEntityDto> GetAsync(TKey id)
        {
            return MapToDto(await GetEntityAsync(id));
        }

        public virtual async Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input)
        {
            return new PagedResultDto<TEntityDto>
            {
                TotalCount = await DbSet.LongCountAsync(),
                Items = await MapToDtoListAsync(DbSet.OrderBy(input.Sorting ?? DefaultSorting)
                    .Skip(input.SkipCount).Take(input.MaxResultCount))
            };
        }

        public virtual async Task<TEntityDto> CreateAsync(TCreateUpdateInput input)
        {
            var entity = Copy(input, new TEntity());
            DbSet.Add(entity);
            await _dbContext.SaveChangesAsync();
            return MapToDto(entity);
        }

        public virtual async Task<TEntityDto> UpdateAsync(TKey id, TCreateUpdateInput input)
        {
            var entity = Copy(input, await GetEntityAsync(id));
            await _dbContext.SaveChangesAsync();
            return MapToDto(entity);
        }

        public virtual async Task DeleteAsync(TKey id)
        {
            DbSet.Remove(await GetEntityAsync(id));
            await _dbContext.SaveChangesAsync();
        }

        protected TEntityDto MapToDto(TEntity entity)
        {
            return Copy(entity, new TEntityDto());
        }

        protected async Task<List<TEntityDto>> MapToDtoListAsync(IQueryable<TEntity> query)
        {
            return (await query.ToListAsync()).Select(MapToDto).ToList();
        }

        private async Task<TEntity> GetEntityAsync(TKey id)
        {
            return await DbSet.FindAsync(id) ?? throw new EntityNotFoundException(typeof(TEntity), id);
        }

        private static T Copy<T>(object source, T target)
        {
            foreach (var property in typeof(T).GetProperties().Where(p => p.CanWrite))
            {
                var sourceProperty = source.GetType().GetProperty(property.Name);
                if (sourceProperty != null)
                {
                    property.SetValue(target, sourceProperty.GetValue(source));
                }
            }

            return target;
        }
    }
}

namespace Volo.Abp.Domain.Entities
{
    public class Entity<TKey>
    {
        public TKey Id { get; set; }
    }

    public class EntityNotFoundException(Type entityType, object id)
        : AbpException($"There is no {entityType.Name} with id {id}.");
}
