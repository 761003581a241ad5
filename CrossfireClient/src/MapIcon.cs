namespace CrossfireClient
{
    /// <summary>
    /// An icon of a legacy map as the conversion reads it: its identity and the display and execute
    /// properties that the unified map icon takes over.
    /// </summary>
    public class MapIcon
    {
        public int ObjectID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string DisplayProperty { get; set; }

        public string ExecuteProperty { get; set; }

        public override string ToString()
        {
            return string.Format("{0} (ObjectID={1})", Name, ObjectID);
        }
    }
}
