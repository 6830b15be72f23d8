/*
 * Turns approval-status rows into a dictionary from the id as text to the name; duplicate ids make
 * ToDictionary throw.
 */
using System.Collections.Generic;
using System.Linq;
using Dashboard.DB.Models.KPI;

namespace DashboardModels.Models.Extensions
{
    public class KpiApprovalStatusExt
    {
        public static Dictionary<string,string> ToDictionary(IQueryable<KpiApprovalStatus> kpiApprovalStatuses)
        {
            return kpiApprovalStatuses.ToDictionary(k => k.id.ToString(), v => v.name);
        }
    }
}
