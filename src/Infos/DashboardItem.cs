/*
 * The dashboard aggregate, which carries only its inherited Guid key.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Dashboard.Infos;

public class DashboardItem : AggregateRoot<Guid>
{
}
