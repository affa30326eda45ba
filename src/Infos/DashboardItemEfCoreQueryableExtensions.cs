/*
 * Hook for eager-loading related data on dashboard item queries; it returns the query unchanged
 * whatever the include flag says.
 */
using System.Linq;
using Volo.Abp;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.Dashboard.Infos;

public static class DashboardItemEfCoreQueryableExtensions
{
    public static IQueryable<DashboardItem> IncludeDetails(this IQueryable<DashboardItem> queryable, bool include = true)
    {

        return queryable;
    }
}
