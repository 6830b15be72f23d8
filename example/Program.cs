/*
 * Feeds small in-memory queryables to the library's extension methods and prints each result:
 * approval statuses, approval comments with their authors, the KPI variants of one position, and a
 * menu cut to one employee's branch and written as tree-view JSON. The menu helpers change the
 * array in place or replace it through ref, so each one sees the result of the one before.
 */
using System;
using System.Linq;
using Dashboard.DB.Models;
using Dashboard.DB.Models.KPI;
using DashboardModels.Models.Extensions;
using DashboardModels.Models.HierarchyMenu;
using Newtonsoft.Json;

// A small organisation in memory, handed to the library as the dashboard's queries would be.
var employees = new[]
{
    new Employee { id = 1, name = "Ann", position_name = "Director" },
    new Employee { id = 5, name = "Bob", position_name = "Head of sales" },
    new Employee { id = 9, name = "Cid", position_name = "Sales manager" },
    new Employee { id = 6, name = "Dan", position_name = "Accountant" }
}.AsQueryable();
var statuses = new[] { new KpiApprovalStatus { id = 1, name = "Draft" }, new KpiApprovalStatus { id = 2, name = "Approved" } }.AsQueryable();
var history = new[]
{
    new KpiApproveHistory { requestEmployee_id = 5, comment = "Plan for March sent", hst_datetime = new DateTime(2024, 3, 1, 9, 30, 0) },
    new KpiApproveHistory { requestEmployee_id = 1, comment = "Approved", hst_datetime = new DateTime(2024, 3, 2, 16, 5, 0) }
}.AsQueryable();
var variants = new[]
{
    new KpiVariant { id = 1, position_id = 2, name = "Revenue", description = "Monthly revenue against plan" },
    new KpiVariant { id = 2, position_id = 2, name = "Margin", description = "Gross margin against plan" },
    new KpiVariant { id = 3, position_id = 3, name = "Reports", description = "Reports closed on time" }
}.AsQueryable();
var menu = new[]
{
    new HierarchyMenuInfo(true) { id = 1, treeKey = "1", name = "Ann", position = "Director" },
    new HierarchyMenuInfo(true) { id = 5, treeKey = "1.5", name = "Bob", position = "Head of sales", parent_id = 1 },
    new HierarchyMenuInfo { id = 9, treeKey = "1.5.9", name = "Cid", position = "Sales manager", parent_id = 5 },
    new HierarchyMenuInfo { id = 6, treeKey = "1.6", name = "Dan", position = "Accountant", parent_id = 1 }
};

Console.WriteLine("Approval statuses:");
// Keys are the status ids as strings, so this prints "1 = Draft" and "2 = Approved".
foreach (var status in KpiApprovalStatusExt.ToDictionary(statuses))
{
    Console.WriteLine($"  {status.Key} = {status.Value}");
}

Console.WriteLine("Comments:");
// Each history row is matched to the employee whose id equals its requestEmployee_id; both ids
// here exist, so the first line reads "2024.03.01 09:30:00 Bob (Head of sales): Plan for March
// sent".
foreach (var comment in history.ToCommentsData(employees))
{
    Console.WriteLine("  " + comment);
}

Console.WriteLine("Variants of position 2:");
// Variants 1 and 2 have position 2; variant 3 is left out.
foreach (var variant in variants.GetVariants(2))
{
    Console.WriteLine($"  {variant.id} {variant.name}: {variant.description}");
}

// The id path is read by SetPaddings and ExcludeParents before OrderByFullName overwrites it.
HierarchyMenuInfo.SetPaddings(menu);
// Keeps Bob (id 5) and Cid below him, dropping Ann and Dan; First throws if no employee has id 5.
HierarchyMenuInfo.ExcludeParents(ref menu, employees.First(e => e.id == 5));
HierarchyMenuInfo.OrderByFullName(ref menu);
Console.WriteLine("Menu of Bob's branch:");
// With Ann gone there is no root row, so Bob becomes the single top node with Cid nested in his
// nodes.
Console.WriteLine(JsonConvert.SerializeObject(HierarchyMenuInfo.GetTreeViewData(menu), Formatting.Indented));
