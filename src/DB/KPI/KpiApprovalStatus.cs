namespace Dashboard.DB.Models.KPI
{
    /// <summary>
    /// A state that a KPI approval can be in.
    /// </summary>
    public class KpiApprovalStatus
    {
        public int id { get; set; }

        public string name { get; set; }
    }
}
