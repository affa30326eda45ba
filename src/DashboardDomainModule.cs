/*
 * An empty ABP module that declares no dependencies or services.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Dashboard;

public class DashboardDomainModule : AbpModule
{
}
