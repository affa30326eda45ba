/*
 * Registers the dashboard context with dependency injection, after the domain module and ABP's EF
 * Core module, and binds the custom repository for dashboard items.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.DependencyInjection;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Dashboard.Infos;

namespace Zalvotia.Ics.Dashboard.EntityFrameworkCore;

[DependsOn(
    typeof(DashboardDomainModule),
    typeof(AbpEntityFrameworkCoreModule)
    )]
public class DashboardEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAbpDbContext<DashboardDbContext>(options =>
        {
            // Makes requests for this entity's repository resolve to the custom class instead of
            // the default generic one.
            options.AddRepository<DashboardItem, DashboardItemRepository>();
        });
    }
}
