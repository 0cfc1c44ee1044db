/*
 * Wraps a Groups list, which stays null until it is assigned.
 */
using System.Collections.Generic;

namespace Excel2SMS.code.api
{
    public class GroupHelper
    {
        public List<Group> Groups { get; set; }
    }
}
