using System.Linq;

namespace Dashboard.DB.Models.ModelExt
{
    public static class EmployeeExt
    {
        /// <summary>
        /// Projects to "Name (Position)". The result is still a deferred query.
        /// </summary>
        public static IQueryable<ShortEmployee> ToShortEmployes(this IQueryable<Employee> employees)
        {
            return employees.Select(e => new ShortEmployee
            {
                id = e.id,
                nameWithPosition = e.name + " (" + e.position_name + ")"
            });
        }
    }
}
