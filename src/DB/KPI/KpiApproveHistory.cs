using System;

namespace Dashboard.DB.Models.KPI
{
    /// <summary>
    /// One step of a KPI approval: who asked, when, and the comment left.
    /// </summary>
    public class KpiApproveHistory
    {
        public int requestEmployee_id { get; set; }

        public string comment { get; set; }

        public DateTime hst_datetime { get; set; }
    }
}
