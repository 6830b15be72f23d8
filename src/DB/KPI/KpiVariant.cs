namespace Dashboard.DB.Models.KPI
{
    /// <summary>
    /// A KPI variant stored for a position.
    /// </summary>
    public class KpiVariant
    {
        public int id { get; set; }

        public int position_id { get; set; }

        public string name { get; set; }

        public string description { get; set; }
    }
}
