using System.Linq;
using Dashboard.DB.Models.KPI;

namespace Dashboard.DB.Models.ModelExt
{
    public static class KpiVariantExt
    {
        /// <summary>
        /// Keeps the variants of one position. The result is still a deferred query.
        /// </summary>
        public static IQueryable<KpiVariant> ByPosition(this IQueryable<KpiVariant> kpiVariants, int position_id)
        {
            return kpiVariants.Where(v => v.position_id == position_id);
        }
    }
}
