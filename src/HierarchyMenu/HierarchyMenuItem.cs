/*
 * Node of the menu tree as sent to JSON. Newtonsoft writes each member under the name given in its
 * attribute, and child nodes are added only through Add, in call order.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace DashboardModels.Models.HierarchyMenu
{
    [JsonObject]
    public class HierarchyMenuItem
    {
        private List<HierarchyMenuItem> _nodes = new List<HierarchyMenuItem>();

        [JsonProperty("id")]
        public int id { get; set; }

        [JsonProperty("text")]
        public string text { get; set; }

        [JsonProperty("backColor")]
        public string backColor { get; set; }

        [JsonProperty("color")]
        public string color { get; set; }

        [JsonProperty("position")]
        public string position { get; set; }

        [JsonProperty("state")]
        public HierarchyMenuState state;

        /// <summary>
        /// Returns null for a leaf instead of an empty array, so a leaf's JSON holds "nodes": null
        /// unless null values are set to be left out. Each read copies the list into a new array.
        /// </summary>
        [JsonProperty("nodes")]
        public HierarchyMenuItem[] nodes
        {
            get
            {
                if (_nodes.Count > 0)
                {
                    return _nodes.ToArray();
                }
                return null;
            }
        }

        public void Add(HierarchyMenuItem newItem)
        {
            _nodes.Add(newItem);
        }

    }
}
