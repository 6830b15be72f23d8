/*
 * Tests the static helpers of HierarchyMenuInfo on a menu where Board (1) holds Sales (5) and
 * Finance (6) and Sales holds North (9), with treeKey as the dotted path of ids, plus the JSON
 * shape of HierarchyEmployeeItem.
 */
using System.Linq;
using Dashboard.DB.Models;
using DashboardModels.Models.HierarchyMenu;
using DashboardModels.Models.PlanFactReport;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DashboardModels.Tests
{
    public class HierarchyMenuTests
    {
        /// <summary>
        /// Leaves position and colors null; the tests rely on state being set by the parameterless
        /// constructor.
        /// </summary>
        private static HierarchyMenuInfo Row(int id, string treeKey, string name, int? parent_id = null)
        {
            return new HierarchyMenuInfo { id = id, treeKey = treeKey, name = name, parent_id = parent_id };
        }

        private static HierarchyMenuInfo[] Menu()
        {
            return new[] { Row(1, "1", "Board"), Row(5, "1.5", "Sales", 1), Row(9, "1.5.9", "North", 5), Row(6, "1.6", "Finance", 1) };
        }

        [Fact]
        public void PaddingsFollowDepthAndNullKeyGetsZero()
        {
            // The padding comes from the key alone: "1.5.9" has three parts and gets 2em, "1" gets
            // 0em, and a null key also gets 0em.
            var rows = new[] { Row(9, "1.5.9", "North"), Row(1, "1", "Board"), Row(2, null, "Loose") };

            HierarchyMenuInfo.SetPaddings(rows);

            Assert.Equal(new[] { "2em", "0em", "0em" }, rows.Select(r => r.padding));
        }

        [Fact]
        public void ExcludeParentsKeepsTheEmployeesBranchOnly()
        {
            var rows = Menu();
            HierarchyMenuInfo.ExcludeParents(ref rows, new Employee { id = 5 });
            Assert.Equal(new[] { 5, 9 }, rows.Select(r => r.id));

            // Key "1.55" begins with the text "1.5", so this checks that the branch is matched by
            // whole path parts and Service and Repairs stay out.
            var withSibling55 = Menu().Append(Row(55, "1.55", "Service", 1)).Append(Row(56, "1.55.56", "Repairs", 55)).ToArray();
            HierarchyMenuInfo.ExcludeParents(ref withSibling55, new Employee { id = 5 });
            Assert.Equal(new[] { 5, 9 }, withSibling55.Select(r => r.id));

            var all = Menu();
            var unchanged = all;
            // Assert.Same checks the array itself is kept, both for a null employee and for an id
            // not in the menu.
            HierarchyMenuInfo.ExcludeParents(ref unchanged, null);
            Assert.Same(all, unchanged);
            HierarchyMenuInfo.ExcludeParents(ref unchanged, new Employee { id = 42 });
            Assert.Same(all, unchanged);
        }

        [Fact]
        public void OrderByFullNameSetsThePathOfNamesAndSorts()
        {
            var rows = new[] { Row(9, "1.5.9", "North"), Row(6, "1.6", "Finance"), Row(1, "1", "Board"), Row(5, "1.5", "Sales") };

            HierarchyMenuInfo.OrderByFullName(ref rows);

            Assert.Equal(new[] { 1, 6, 5, 9 }, rows.Select(r => r.id));
            // Each key becomes the path of names, a space, then the row's own name; Finance sorts
            // before Sales since F precedes S, and a parent comes before its children.
            Assert.Equal(new[] { "Board Board", "Board.Finance Finance", "Board.Sales Sales", "Board.Sales.North North" }, rows.Select(r => r.treeKey));
        }

        [Fact]
        public void TreeViewDataNestsByParentInTheTreeViewShape()
        {
            var rows = Menu();
            rows[0].backColor = "#fff";
            rows[0].color = "#000";
            rows[0].position = "Director";
            rows[0].state.expanded = true;

            var json = JToken.Parse(JsonConvert.SerializeObject(HierarchyMenuInfo.GetTreeViewData(rows)));

            // Name is written as text, state.expanded defaults to false, and leaves carry nodes as
            // null, not an empty array.
            var expected = JToken.Parse(@"[{ 'id': 1, 'text': 'Board', 'backColor': '#fff', 'color': '#000', 'position': 'Director', 'state': { 'expanded': true }, 'nodes': [
                { 'id': 5, 'text': 'Sales', 'backColor': null, 'color': null, 'position': null, 'state': { 'expanded': false }, 'nodes': [
                    { 'id': 9, 'text': 'North', 'backColor': null, 'color': null, 'position': null, 'state': { 'expanded': false }, 'nodes': null }] },
                { 'id': 6, 'text': 'Finance', 'backColor': null, 'color': null, 'position': null, 'state': { 'expanded': false }, 'nodes': null }] }]");
            Assert.True(JToken.DeepEquals(expected, json), json.ToString());
        }

        [Fact]
        public void TreeViewDataWithoutRootTakesTheFirstRowAndEmptyGivesEmpty()
        {
            // Without Board, Finance's parent_id 1 matches no row; the first row, Sales, becomes
            // the only root with North under it, and Finance does not appear.
            var branch = Menu().Skip(1).ToArray();

            var root = Assert.Single(HierarchyMenuInfo.GetTreeViewData(branch));

            Assert.Equal(5, root.id);
            Assert.Equal(9, Assert.Single(root.nodes).id);
            Assert.Empty(HierarchyMenuInfo.GetTreeViewData(new HierarchyMenuInfo[0]));
        }

        [Fact]
        public void EmployeeItemSerializesParentIdAndChildren()
        {
            var top = new HierarchyEmployeeItem { id = 1 };
            top.children.Add(new HierarchyEmployeeItem { id = 2, parentId = 1 });

            var json = JToken.Parse(JsonConvert.SerializeObject(top));

            // Unlike menu nodes, an empty children list is written as [] and a missing parentId as
            // null.
            var expected = JToken.Parse("{ 'id': 1, 'parentId': null, 'children': [{ 'id': 2, 'parentId': 1, 'children': [] }] }");
            Assert.True(JToken.DeepEquals(expected, json), json.ToString());
        }
    }
}
