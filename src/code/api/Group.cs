/*
 * Holds a group's id, name, description and record count; ToString returns only the name.
 */
namespace Excel2SMS.code.api
{
    public class Group
    {
        public int groupId { set; get; }
        public string name { set; get; }
        public string description { set; get; }
        public int recordcount { set; get; }
        public override string ToString()
        {
            return name;
        }
    }
}
