/*
 * Two plan data holders. SalesPlansInfo carries a named row's plan, part, childPlan and optional
 * fact, with an optional indicator_id. ChildPlansInfo pairs an indicator id with a childPlan
 * amount.
 */
namespace DashboardModels.Models.KPI
{
    public class SalesPlansInfo
    {
        public int id { get; set; }

        public string name { get; set; }

        public decimal plan { get; set; }

        public decimal part { get; set; }

        public int? indicator_id { get; set; }
        
        public decimal childPlan { get; set; }

        public decimal? fact { get; set; }
    }

    public class ChildPlansInfo
    {
        public int indicator_id { get; set; }

        public decimal childPlan { get; set; }
    }

}
