// Stands in for ABP's Data, Ddd.Domain and EntityFrameworkCore packages, which no registry here serves.
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.EntityFrameworkCore;

namespace Volo.Abp.Data
{
    public class ConnectionStringNameAttribute(string name) : Attribute
    {
        public string Name { get; } = name;
    }
}

namespace Volo.Abp.Domain.Entities
{
    public abstract class AggregateRoot<TKey>
    {
        public TKey Id { get; protected set; }
    }
}

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity, TKey>
    {
        Task<IQueryable<TEntity>> WithDetailsAsync();
    }
}

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore
{
    public class EfCoreRepository<TDbContext, TEntity, TKey>(IDbContextProvider<TDbContext> dbContextProvider) : IRepository<TEntity, TKey>
        where TEntity : class
    {
        public Task<IQueryable<TEntity>> GetQueryableAsync()
        {
            return Task.FromResult<IQueryable<TEntity>>((dbContextProvider.GetDbContext() as DbContext).Set<TEntity>());
        }

        /// <summary>
        /// ABP applies any default detail includes configured for the entity, but this stub always
        /// returns the bare set.
        /// </summary>
        public virtual Task<IQueryable<TEntity>> WithDetailsAsync()
        {
            return GetQueryableAsync();
        }
    }
}

namespace Volo.Abp.EntityFrameworkCore
{
    public interface IEfCoreDbContext
    {
    }

    public abstract class AbpDbContext<TDbContext>(DbContextOptions<TDbContext> options) : DbContext(options), IEfCoreDbContext
        where TDbContext : DbContext
    {
    }

    public interface IDbContextProvider<TDbContext>
    {
        TDbContext GetDbContext();
    }

    public class DbContextProvider<TDbContext>(TDbContext dbContext) : IDbContextProvider<TDbContext>
    {
        /// <summary>
        /// This stub returns the context injected from the scope, while ABP's provider goes through
        /// the current unit of work.
        /// </summary>
        public TDbContext GetDbContext()
        {
            return dbContext;
        }
    }

    public class AbpDbContextOptions
    {
        public Action<DbContextOptionsBuilder, string> Configure { get; set; }
    }

    public static class AbpEfCoreServiceCollectionExtensions
    {
        public static void AddAbpDbContext<TDbContext>(this IServiceCollection services, Action<IServiceCollection> optionsBuilder)
            where TDbContext : DbContext
        {
            services.AddTransient(typeof(IDbContextProvider<>), typeof(DbContextProvider<>));
            // A context class without the attribute throws here, whereas ABP falls back to the
            // class's full name.
            var name = typeof(TDbContext).GetCustomAttribute<Data.ConnectionStringNameAttribute>().Name;
            services.AddDbContext<TDbContext>((serviceProvider, builder) =>
            {
                var configuration = serviceProvider.GetRequiredService<IConfiguration>();
                var connectionString = configuration.GetConnectionString(name) ?? configuration.GetConnectionString("Default");
                serviceProvider.GetRequiredService<IOptions<AbpDbContextOptions>>().Value.Configure(builder, connectionString);
            });
            foreach (var type in typeof(TDbContext).GetInterfaces().Where(type => type.GetInterfaces().Contains(typeof(IEfCoreDbContext))))
            {
                services.AddScoped(type, serviceProvider => serviceProvider.GetRequiredService<TDbContext>());
            }
            optionsBuilder(services);
        }

        public static void AddRepository<TEntity, TRepository>(this IServiceCollection services)
        {
            foreach (var type in typeof(TRepository).GetInterfaces())
            {
                services.AddTransient(type, typeof(TRepository));
            }
        }
    }

    public class AbpEntityFrameworkCoreModule : Modularity.AbpModule
    {
    }
}

namespace Volo.Abp.EntityFrameworkCore.Modeling
{
    public static class EntityTypeBuilderExtensions
    {
        public static void ConfigureByConvention(this EntityTypeBuilder builder)
        {
            // AggregateRoot has no base member but its key, which EF Core maps by itself.
        }
    }
}
