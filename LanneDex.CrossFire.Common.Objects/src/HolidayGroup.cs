namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// A holiday group as a schedule sees it: the ObjectID and Name of a Group whose GroupType is
    /// Holiday. Two of them are the same group when their Ids match (HolidayGroupComparer).
    /// </summary>
    public class HolidayGroup
    {
        public HolidayGroup(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; private set; }

        public string Name { get; private set; }
    }
}
