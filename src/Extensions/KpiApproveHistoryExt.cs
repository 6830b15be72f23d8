/*
 * Turns approval-history rows into CommentData, pairing each with the requesting employee's name
 * and position. The result stays a query and runs only when enumerated.
 */
using System.Linq;
using Dashboard.DB.Models.KPI;
using Dashboard.DB.Models.ModelExt;

namespace DashboardModels.Models.Extensions
{
    public static class KpiApproveHistoryExt
    {
        public static IQueryable<CommentData> ToCommentsData(this IQueryable<KpiApproveHistory> lastComment, IQueryable<Dashboard.DB.Models.Employee> employees)
        {
            // This is an inner join, so a history row whose requestEmployee_id matches no employee
            // is dropped.
            return from approveHistory in lastComment
                join employee in employees.ToShortEmployes() on approveHistory.requestEmployee_id equals employee.id
                select new CommentData
                {
                    comment = approveHistory.comment,
                    hst_datetime = approveHistory.hst_datetime,
                    fullname = employee.nameWithPosition,
                };
        }
    }
}
