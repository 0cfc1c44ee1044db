/*
 * Holds a username, vendor code and password set through the constructor, and getJson serializes
 * them with Json.NET. The file also declares ResponseGroup, which pairs a Response with a Group
 * list.
 */
using System;
using System.Collections.Generic;

namespace Excel2SMS.code.api
{
    public class User
    {
        private string _Username;
        public string Username
        {
            get { return _Username; }
            set { _Username = value; }
        }
        private string _Vendorcode;
        public string Vendorcode
        {
            get { return _Vendorcode; }
            set { _Vendorcode = value; }
        }

        private string _Password;
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }


        /// <summary>
        /// Json.NET serializes the public properties, so the output has Username, Vendorcode and
        /// Password keys holding their current values.
        /// </summary>
        public string getJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        public User(String username, String vendorcode, String password)
        {
            this.Username = username;
            this.Vendorcode = vendorcode;
            this.Password = password;
        }

    }

    public class ResponseGroup
    {
        public Response Response { get; set; }
        public List<Group> Groups { get; set; }
    }

}
