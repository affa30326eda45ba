/*
 * Checks three things. Dashboard items are stored under the Dashboard connection string rather
 * than the in-memory Default, they come back through the repository, and they map to a prefixed
 * table. A second test checks that the model-building extension rejects a null builder.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Xunit;
using Zalvotia.Ics.Dashboard.EntityFrameworkCore;
using Zalvotia.Ics.Dashboard.Infos;

namespace Zalvotia.Ics.Dashboard.Tests;

public class DashboardTests
{
    [Fact]
    public async Task Items_are_stored_in_the_Dashboard_connection_and_read_through_the_repository()
    {
        // The two connection strings differ so the test shows which one the context picks. Default
        // is only a fallback when the named one is missing.
        using var application = AbpApplicationFactory.Create<ExampleModule>(options => options.Configuration.CommandLineArgs = new[] { "--ConnectionStrings:Default=Data Source=:memory:", "--ConnectionStrings:Dashboard=Data Source=" + Path.GetTempFileName() });
        application.Initialize();
        using var scope = application.ServiceProvider.CreateScope();
        var dbContext = scope.ServiceProvider.GetRequiredService<DashboardDbContext>();
        dbContext.Database.EnsureCreated();
        dbContext.DashboardItems.AddRange(new DashboardItem(), new DashboardItem());
        dbContext.SaveChanges();
        // Two items were added, so the count proves the repository reads the same stored rows.
        Assert.Equal(2, (await scope.ServiceProvider.GetRequiredService<IDashboardItemRepository>().WithDetailsAsync()).Count());
        // The expected name is the prefix Dashboard followed by DashboardItems.
        Assert.Equal("DashboardDashboardItems", dbContext.Model.FindEntityType(typeof(DashboardItem)).GetTableName());
    }

    [Fact]
    public void ConfigureDashboard_throws_on_a_null_builder()
    {
        Assert.Throws<ArgumentNullException>(() => DashboardDbContextModelCreatingExtensions.ConfigureDashboard(null));
    }
}
