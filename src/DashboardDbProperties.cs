/*
 * Mutable naming settings: the table prefix defaults to Dashboard, and the schema stays null.
 */
namespace Zalvotia.Ics.Dashboard;

public static class DashboardDbProperties
{
    public static string DbTablePrefix { get; set; } = "Dashboard";

    public static string DbSchema { get; set; }
}
