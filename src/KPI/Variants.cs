/*
 * Variant view row that GetVariants fills from KPI variants for one position.
 */
namespace DashboardModels.Models.KPI
{
    public class Variants
    {
        public int id { get; set; }

        public int position_id { get; set; }

        public string name { get; set; }

        public string description { get; set; }
    }
}
