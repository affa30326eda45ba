/*
 * Entity Framework Core context for dashboard items, built on ABP's context base. Its model is
 * built in two steps: the base configuration runs first, then the dashboard extension maps the
 * items' table.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Dashboard.EntityFrameworkCore;

[ConnectionStringName("Dashboard")]
public class DashboardDbContext : AbpDbContext<DashboardDbContext>, IDashboardDbContext
{
    public DbSet<Infos.DashboardItem> DashboardItems { get; set; }


    public DashboardDbContext(DbContextOptions<DashboardDbContext> options)
        : base(options)
    {

    }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        // Runs the base model setup before the dashboard mapping, so the dashboard configuration
        // is applied on top of it.
        base.OnModelCreating(builder);

        /* Include modules to your migration db context */

        builder.ConfigureDashboard();
    }
}
