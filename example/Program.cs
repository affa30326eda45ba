/*
 * Boots an ABP application whose contexts use SQLite, creates the dashboard database, saves one
 * empty item and prints the id of each item the repository then returns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Dashboard.EntityFrameworkCore;
using Zalvotia.Ics.Dashboard.Infos;

// The command-line arguments feed configuration, where the connection strings are read.
using var application = AbpApplicationFactory.Create<ExampleModule>(options => options.Configuration.CommandLineArgs = args);
application.Initialize();
using var scope = application.ServiceProvider.CreateScope();
var dbContext = scope.ServiceProvider.GetRequiredService<DashboardDbContext>();
// EnsureCreated builds the schema without migrations, so a fresh database has its table before the
// insert.
dbContext.Database.EnsureCreated();
dbContext.DashboardItems.Add(new DashboardItem());
dbContext.SaveChanges();
foreach (var item in await scope.ServiceProvider.GetRequiredService<IDashboardItemRepository>().WithDetailsAsync())
{
    Console.WriteLine(item.Id);
}

[DependsOn(typeof(DashboardEntityFrameworkCoreModule))]
public class ExampleModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // The resolved connection string for each ABP context is handed to SQLite here.
        Configure<AbpDbContextOptions>(options => options.Configure = (builder, connectionString) => builder.UseSqlite(connectionString));
    }
}
