/*
 * Holds whether a menu node starts expanded, serialized as each node's state.
 */
namespace DashboardModels.Models.HierarchyMenu
{
    public class HierarchyMenuState
    {
        public HierarchyMenuState(bool isExpanded)
        {
            expanded = isExpanded;
        }

        public bool expanded { get; set; }
    }
}
