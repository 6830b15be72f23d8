/*
 * Salary summary for one id: the static part, the bonus figures, the fines sum and the amount,
 * with bonus and fine line items. Nothing here derives amount from the parts.
 */
namespace DashboardModels.Models.SalaryInfo
{
    public class SalaryInfo
    {
        public int id { get; set; }

        public decimal staticPart { get; set; }

        public decimal bonusPart { get; set; }

        public decimal bonusPartCalculates { get; set; }

        public decimal finesSum { get; set; }

        public decimal amount { get; set; }

        public BonusDetailInfo[] bonusDetails { get; set; }

        public FinesDetailInfo[] finesDetails { get; set; }

    }
}
