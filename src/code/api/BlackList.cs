/*
 * Data holder for one blacklist entry. Its phone number, name and email fields default to empty
 * strings, so unset text reads as "" rather than null.
 */
using System;

namespace Excel2SMS.code.api
{
    public class BlackList
    {
        private string _gsmno = "";
        private string _firstname = "";
        private string _lastname = "";
        private string _email = "";
        /// <summary>
        /// new DateTime() is DateTime.MinValue until createdate is set.
        /// </summary>
        private DateTime _createdate = new DateTime();

        #region Public Members

        public string gsmno { get { return _gsmno; } set { _gsmno = value; } }
        public string firstname { get { return _firstname; } set { _firstname = value; } }
        public string lastname { get { return _lastname; } set { _lastname = value; } }
        public string email { get { return _email; } set { _email = value; } }
        
        public DateTime createdate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }



        #endregion
    }
}
