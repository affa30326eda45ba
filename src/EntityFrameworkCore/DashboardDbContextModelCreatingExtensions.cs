/*
 * Maps the dashboard item entity to a table named from the configured prefix plus
 * "DashboardItems", in the configured schema, then applies ABP's conventions to its standard base
 * properties.
 */
using Zalvotia.Ics.Dashboard.Infos;
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace Zalvotia.Ics.Dashboard.EntityFrameworkCore;

public static class DashboardDbContextModelCreatingExtensions
{
    public static void ConfigureDashboard(this ModelBuilder builder)
    {
        // Fails fast on a null builder before any mapping is registered.
        Check.NotNull(builder, nameof(builder));

        builder.Entity<DashboardItem>(b =>
        {
            b.ToTable(DashboardDbProperties.DbTablePrefix + "DashboardItems", DashboardDbProperties.DbSchema);
            b.ConfigureByConvention();
        });
        
    }
}
