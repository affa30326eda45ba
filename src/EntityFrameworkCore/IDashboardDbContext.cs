/*
 * Contract for the dashboard context, with the same connection string name, so repositories can
 * depend on it rather than on the concrete class.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Dashboard.EntityFrameworkCore;

[ConnectionStringName("Dashboard")]
public interface IDashboardDbContext : IEfCoreDbContext
{
    DbSet<Infos.DashboardItem> DashboardItems { get; set; }
}
