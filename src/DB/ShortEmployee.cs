namespace Dashboard.DB.Models
{
    /// <summary>
    /// An employee reduced to the id and the display name with the position.
    /// </summary>
    public class ShortEmployee
    {
        public int id { get; set; }

        public string nameWithPosition { get; set; }
    }
}
