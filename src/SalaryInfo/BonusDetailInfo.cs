/*
 * Bonus breakdown for one indicator, carried in SalaryInfo.bonusDetails. It holds plan, current
 * and previous facts with their percentages, bonus amounts, paid figures, charge and a toLower
 * flag. All are plain settable values, and nothing here computes them.
 */
namespace DashboardModels.Models.SalaryInfo
{
    public class BonusDetailInfo
    {
        public int indicator_id { get; set; }

        public string name { get; set; }

        public decimal bonus { get; set; }

        public decimal bonusSum { get; set; }

        public decimal payedMax { get; set; }

        public decimal plan { get; set; }

        public decimal factCurrent { get; set; }

        public decimal factPercent { get; set; }

        public decimal factPrev { get; set; }

        public decimal factPercentPrev { get; set; }

        public decimal payedPercent { get; set; }

        public decimal totalBonus { get; set; }

        public decimal charge { get; set; }

        public bool toLower { get; set; }

    }
}
