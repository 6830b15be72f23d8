/*
 * Builds a query of Variants objects for one position.
 */
using System.Linq;
using Dashboard.DB.Models.KPI;
using Dashboard.DB.Models.ModelExt;
using DashboardModels.Models.KPI;

namespace DashboardModels.Models.Extensions
{
    public static class VariantsExt
    {
        public static IQueryable<Variants> GetVariants(this IQueryable<KpiVariant> kpiVariants, int position_id)
        {
            // Passes position_id to ByPosition, then copies id, name, description and position_id
            // into each Variants object. Nothing runs until the query is enumerated.
            return kpiVariants
                       .ByPosition(position_id)
                       .Select(el => new Variants()
                       {
                           id = el.id,
                           name = el.name,
                           description = el.description,
                           position_id = el.position_id
                       });
        }
    }
}
