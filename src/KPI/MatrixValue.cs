/*
 * One decimal value for a single indicator and variant pair.
 */
namespace DashboardModels.Models.KPI
{
    public class MatrixValue
    {
        public int indicatorId { get; set; }

        public int variantId { get; set; }

        public decimal value { get; set; }
    }
}
