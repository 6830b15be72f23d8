namespace Dashboard.DB.Models
{
    /// <summary>
    /// An employee with the name of the position held.
    /// </summary>
    public class Employee
    {
        public int id { get; set; }

        public string name { get; set; }

        public string position_name { get; set; }
    }
}
