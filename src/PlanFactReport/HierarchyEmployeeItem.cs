/*
 * JSON node of an employee tree, keyed by id with an optional parentId. children starts empty, so
 * a leaf is written as an empty array rather than null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DashboardModels.Models.PlanFactReport
{
    [JsonObject]
    public class HierarchyEmployeeItem
    {
        public HierarchyEmployeeItem()
        {
        }

        [JsonProperty("id")]
        public int id { get; set; }

        [JsonProperty("parentId")]
        public int? parentId { get; set; }

        [JsonProperty("children")]
        public List<HierarchyEmployeeItem> children = new List<HierarchyEmployeeItem>();
    }
}
