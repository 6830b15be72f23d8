/*
 * One named fine amount, listed in SalaryInfo.finesDetails.
 */
namespace DashboardModels.Models.SalaryInfo
{
    public class FinesDetailInfo
    {
        public int id { get; set; }

        public string name { get; set; }

        public decimal value { get; set; }
    }
}
