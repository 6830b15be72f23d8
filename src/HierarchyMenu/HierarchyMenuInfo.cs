/*
 * Describes one row of an employee hierarchy menu, with static helpers that reshape an array of
 * rows. They indent rows by tree depth, cut the array down to one employee's subtree, sort rows by
 * their chain of ancestor names, and build the nested HierarchyMenuItem tree for JSON. treeKey
 * holds dot-separated ids at first. OrderByFullName overwrites it with names, so SetPaddings and
 * ExcludeParents give depth and subtree results only when called before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dashboard.DB.Models;

namespace DashboardModels.Models.HierarchyMenu
{
    public class HierarchyMenuInfo
    {
        /// <summary>
        /// Each row gets its own state object, which getHierarchyMenuItem hands by reference into
        /// the output tree.
        /// </summary>
        public HierarchyMenuInfo(bool isExpanded = false)
        {
            state = new HierarchyMenuState(isExpanded);
        }
        public int id { get; set; }

        /// <summary>
        /// Dot-separated ids such as "1.5.9". SetPaddings counts its dots, ExcludeParents matches
        /// its prefix, and OrderByFullName replaces it with a name path.
        /// </summary>
        public string treeKey { get; set; }

        public string name { get; set; }

        /// <summary>
        /// Indent text such as "2em", set by SetPaddings.
        /// </summary>
        public string padding { get; set; }

        public string position { get; set; }

        public string backColor { get; set; }

        public string color { get; set; }

        public HierarchyMenuState state { get; set; }

        /// <summary>
        /// Null or a value below 1 marks a root for GetTreeViewData.
        /// </summary>
        public int? parent_id { get; set; }

        /// <summary>
        /// Gives one em per dot: treeKey "1.5.9" has two dots and gives "2em", and a null key gives
        /// "0em".
        /// </summary>
        public static void SetPaddings(HierarchyMenuInfo[] menuItems)
        {
            foreach (var menuItem in menuItems)
            {
                int padding = menuItem.treeKey == null ? 0 : menuItem.treeKey.Count(ch => ch == '.');
                menuItem.padding = padding + "em";
            }
        }

        /// <summary>
        /// Keeps the employee's own row and every row whose treeKey begins with that row's treeKey
        /// followed by a dot, so that "1.5" keeps "1.5.9" but not its sibling "1.55".
        /// The array stays unchanged if employee is null or has no row.
        /// </summary>
        public static void ExcludeParents(ref HierarchyMenuInfo[] menuItems, Employee employee)
        {
            if (employee == null)
            {
                return;
            }
            // Only the first row with the employee's id is used as the subtree root.
            var employeeMenuItem = menuItems.FirstOrDefault(m => m.id == employee.id);
            if (employeeMenuItem != null)
            {
                // A dot is added on both sides, so the employee's own key also matches. A row with
                // an empty key is dropped unless it is the employee's row. Through ref, the
                // filtered array replaces the caller's array.
                menuItems = menuItems.Where(m => !string.IsNullOrEmpty(m.treeKey) && (m.treeKey + ".").StartsWith(employeeMenuItem.treeKey + ".") ||
                                                 m.id == employeeMenuItem.id).ToArray();
            }
        }

        /// <summary>
        /// Rewrites each treeKey as its ancestors' names joined by dots, then a space and the row's
        /// own name, and sorts by that text. For example, key "1.5" with ids 1 and 5 named North
        /// and East, on row West, becomes "North.East West". Duplicate ids throw in ToDictionary, a
        /// null treeKey throws at Split, and a non-numeric segment throws in Convert.ToInt32.
        /// </summary>
        public static void OrderByFullName(ref HierarchyMenuInfo[] menuItems) 
        {
            Dictionary<int, string> names = menuItems.ToDictionary(e => e.id, e => e.name);
            foreach (var menuItem in menuItems)
            {
                int[] ids = menuItem.treeKey.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries).Select(c => Convert.ToInt32(c)).ToArray();
                // An id that is not in the array adds an empty segment: keys 1.7.5 with 7 absent
                // give "North..East". An empty key gives a path of just " " plus the name.
                String path = ids.Any() ? String.Join(".", ids.Select(id => names.ContainsKey(id) ? names[id] : "")) : "";
                path = path + " " + menuItem.name;
                menuItem.treeKey = path;
            }
            // Sorts with the default string comparer on the rewritten keys, and the sorted array
            // is handed back through ref.
            menuItems = menuItems.OrderBy(e => e.treeKey).ToArray();
        }

        /// <summary>
        /// Builds a forest, expanding each root through AddChildItems. If no row counts as a root,
        /// the first row becomes the only root. This happens, for example, after ExcludeParents
        /// keeps a subtree whose top row still has a parent_id.
        /// </summary>
        public static HierarchyMenuItem[] GetTreeViewData(HierarchyMenuInfo[] menuItems)
        {
            if (!menuItems.Any())
            {
                return Enumerable.Empty<HierarchyMenuItem>().ToArray();
            }
            List<HierarchyMenuInfo> rootItems = new List<HierarchyMenuInfo>();
            rootItems.AddRange(menuItems.Where(mi => mi.parent_id == null || mi.parent_id < 1));

            List<HierarchyMenuItem> hierarchyMenuItems = new List<HierarchyMenuItem>();
            if (rootItems.Count == 0 && menuItems.Length != 0)
            {
                rootItems.Add(menuItems[0]);
            }
            foreach ( var rootItem in rootItems)
            {
                HierarchyMenuItem rootMenuItem = getHierarchyMenuItem(rootItem);
                AddChildItems(menuItems, rootMenuItem);
                hierarchyMenuItems.Add(rootMenuItem);
            }
            return hierarchyMenuItems.ToArray();
        }

        /// <summary>
        /// Scans the whole array for every node, so children keep their array order. Calling
        /// OrderByFullName first therefore gives alphabetically ordered siblings. The cost grows
        /// with the square of the row count.
        /// </summary>
        private static void AddChildItems(HierarchyMenuInfo[] menuItems, HierarchyMenuItem currentMenuItem)
        {
            for (int i = 0; i < menuItems.Length; i++)
            {
                if (menuItems[i].parent_id == currentMenuItem.id)
                {
                    HierarchyMenuItem newHierarchyMenuItem = getHierarchyMenuItem(menuItems[i]);
                    currentMenuItem.Add(newHierarchyMenuItem);
                    AddChildItems(menuItems, newHierarchyMenuItem);
                }
            }
        }

        /// <summary>
        /// The state object is shared, not copied, so setting expanded on the node also changes the
        /// source row.
        /// </summary>
        private static HierarchyMenuItem getHierarchyMenuItem(HierarchyMenuInfo menuInfoItem)
        {
            return new HierarchyMenuItem
            {
                id = menuInfoItem.id,
                text = menuInfoItem.name,
                position = menuInfoItem.position,
                backColor = menuInfoItem.backColor,
                state = menuInfoItem.state,
                color = menuInfoItem.color
            };
        }
    }
}
