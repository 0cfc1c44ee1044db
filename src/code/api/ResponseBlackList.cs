/*
 * Bundles a Response, the blacklist entries and a set of GSM numbers, each created up front so
 * none starts null.
 */
using System;
using System.Collections.Generic;

namespace Excel2SMS.code.api
{
    public class ResponseBlackList
    {
        public Response Response = new Response();
        public List<BlackList> BlackList = new List<BlackList>();
        public HashSet<String> GSMList = new HashSet<String>();
    }
}
