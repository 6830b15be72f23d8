/*
 * Pairs an id with an optional fact, null where none is set.
 */
namespace DashboardModels.Models.KPI
{
    public class SalesFactInfo
    {
        public int id { get; set; }

        public decimal? fact { get; set; }
    }
}
