/*
 * Holds one field, operation and value filter condition; ToString joins them with spaces, using
 * the operation's value.
 */
using System;

namespace Excel2SMS.code
{
    public class Filter
    {
        public string field { get; set; }
        public FilterOperation operation { get; set; }
        public string value { get; set; }

        public override String ToString()
        {
            return field + " " + operation.value + " " + value;
        }
    }
}
