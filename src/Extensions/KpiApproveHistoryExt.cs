using System.Linq;
using Dashboard.DB.Models.KPI;
using Dashboard.DB.Models.ModelExt;

namespace DashboardModels.Models.Extensions
{
    public static class KpiApproveHistoryExt
    {
        /// <summary>
        /// Inner join: history rows whose requestEmployee_id has no matching employee are dropped.
        /// The result is still a deferred query.
        /// </summary>
        public static IQueryable<CommentData> ToCommentsData(this IQueryable<KpiApproveHistory> lastComment, IQueryable<Dashboard.DB.Models.Employee> employees)
        {
            var tempEmployees = employees.ToShortEmployes();
            return from approveHistory1 in lastComment
                join employee in tempEmployees on approveHistory1.requestEmployee_id equals employee.id
                select new CommentData
                {
                    comment = approveHistory1.comment,
                    hst_datetime = approveHistory1.hst_datetime,
                    fullname = employee.nameWithPosition,
                };
        }
    }
}
