/*
 * Pairs a display name, returned by ToString, with a value that Filter.ToString puts into
 * condition text.
 */
using System;

namespace Excel2SMS.code
{
    public class FilterOperation
    {
        public string name { get; set; }
        public string value { get; set; }
        public override String ToString()
        {
            return name;
        }
        public FilterOperation(String name, String value)
        {
            this.name = name;
            this.value = value;
        }
    }
}
