/*
 * Repository for dashboard items keyed by Guid, working against the context interface and
 * inheriting ABP's EF Core data operations. Its detail query takes the base queryable and passes
 * it through the include-details extension, which leaves it unchanged.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Zalvotia.Ics.Dashboard.EntityFrameworkCore;


namespace Zalvotia.Ics.Dashboard.Infos;

public class DashboardItemRepository : EfCoreRepository<IDashboardDbContext, DashboardItem, Guid>, IDashboardItemRepository
{
    public DashboardItemRepository(IDbContextProvider<IDashboardDbContext> dbContextProvider)
        : base(dbContextProvider)
    {
    }

    public override async Task<IQueryable<DashboardItem>> WithDetailsAsync()
    {
        // The queryable is awaited first because the context provider supplies it asynchronously.
        return (await GetQueryableAsync()).IncludeDetails();
    }
}
