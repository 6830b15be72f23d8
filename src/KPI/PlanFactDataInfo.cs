/*
 * One dated value with a string date index and a name. In the debugger its value is shown under
 * the label plan.
 */
using System;
using System.Diagnostics;

namespace DashboardModels.Models.KPI
{
    [DebuggerDisplay("id = {id}, date = {date}, dateIndex = {dateIndex}, plan = {value}")]
    public class PlanFactDataInfo
    {
        public int id { get; set; }

        public DateTime date { get; set; }

        public string dateIndex { get; set; }

        public decimal value { get; set; }

        public string Name { get; set; }
        
    }
}
