/*
 * Contact record with personal, home-address, work and tax fields, each stored in a private field
 * behind a plain getter and setter. Text fields start as empty strings and location codes as -1,
 * so a new instance has no null member apart from groups. contactId starts at 0 and the two
 * timestamps at DateTime.MinValue. groups and isExists are auto-properties, and only the code that
 * fills the object gives them values.
 */
using System;
using System.Collections.Generic;

namespace Excel2SMS.code.api
{
    public class ContactInfo
    {
        /// <summary>
        /// Has no initializer, so contactId reads 0 until it is set.
        /// </summary>
        private int _contactid;
        private string _gsmno = "";
        private string _tckn = "";
        private string _firstname = "";
        private string _lastname = "";
        private string _email = "";
        private string _phone = "";
        private string _fax = "";
        private string _gender = "";
        /// <summary>
        /// Birthday and anniversary are kept as free text, not DateTime, and this class does no
        /// parsing or format check on them.
        /// </summary>
        private string _birthday = "";
        private string _anniversary = "";
        /// <summary>
        /// The home address is one free-text string next to the numeric codes below, and nothing
        /// keeps the two in agreement.
        /// </summary>
        private string _address = "";

        /// <summary>
        /// Location codes default to -1 rather than 0, so a contact whose codes were never assigned
        /// keeps -1 in all four.
        /// </summary>
        private int _city = -1;
        private int _town = -1;
        private int _district = -1;
        private int _street = -1;

        private string _webpage = "";
        private string _note = "";
        private string _company = "";
        private string _jobtitle = "";
        private string _email_work = "";
        private string _web_work = "";
        private string _phone1_work = "";
        private string _phone2_work = "";
        private string _fax_work = "";
        private string _address_work = "";

        /// <summary>
        /// The work-address location codes follow the home ones and also start at -1.
        /// </summary>
        private int _city_work = -1;
        private int _town_work = -1;
        private int _district_work = -1;
        private int _street_work = -1;

        /// <summary>
        /// Tax name, tax number and zip code are strings, so leading zeros are kept.
        /// </summary>
        private string _taxname = "";
        private string _taxnumber = "";
        private string _zipcode = "";
        /// <summary>
        /// Has no initializer, so both timestamps are DateTime.MinValue until they are assigned.
        /// </summary>
        private DateTime _createdate;
        private DateTime _lastupdate;

        #region Public Properties

        public int contactId
        {
            get { return _contactid; }
            set { _contactid = value; }
        }
        /// <summary>
        /// The setter stores the value as given, so null is accepted and replaces the empty-string
        /// default.
        /// </summary>
        public string gsmno
        {
            get { return _gsmno; }
            set { _gsmno = value; }
        }
        public string tckn
        {
            get { return _tckn; }
            set { _tckn = value; }
        }
        public string firstname
        {
            get { return _firstname; }
            set { _firstname = value; }
        }
        public string lastname
        {
            get { return _lastname; }
            set { _lastname = value; }
        }
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }
        public string fax
        {
            get { return _fax; }
            set { _fax = value; }
        }
        public string gender
        {
            get { return _gender; }
            set { _gender = value; }
        }
        public string birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }
        public string anniversary
        {
            get { return _anniversary; }
            set { _anniversary = value; }
        }
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }
        /// <summary>
        /// Any int is accepted, including negatives other than -1, because no range is checked.
        /// </summary>
        public int city
        {
            get { return _city; }
            set { _city = value; }
        }
        public int town
        {
            get { return _town; }
            set { _town = value; }
        }
        public int district
        {
            get { return _district; }
            set { _district = value; }
        }
        public int street
        {
            get { return _street; }
            set { _street = value; }
        }
        public string webpage
        {
            get { return _webpage; }
            set { _webpage = value; }
        }
        public string note
        {
            get { return _note; }
            set { _note = value; }
        }
        public string company
        {
            get { return _company; }
            set { _company = value; }
        }
        public string jobtitle
        {
            get { return _jobtitle; }
            set { _jobtitle = value; }
        }
        public string email_work
        {
            get { return _email_work; }
            set { _email_work = value; }
        }
        public string web_work
        {
            get { return _web_work; }
            set { _web_work = value; }
        }
        public string phone1_work
        {
            get { return _phone1_work; }
            set { _phone1_work = value; }
        }
        public string phone2_work
        {
            get { return _phone2_work; }
            set { _phone2_work = value; }
        }
        public string fax_work
        {
            get { return _fax_work; }
            set { _fax_work = value; }
        }
        public string address_work
        {
            get { return _address_work; }
            set { _address_work = value; }
        }
        private int city_work
        {
            get { return _city_work; }
            set { _city_work = value; }
        }
        private int town_work
        {
            get { return _town_work; }
            set { _town_work = value; }
        }
        private int district_work
        {
            get { return _district_work; }
            set { _district_work = value; }
        }
        private int street_work
        {
            get { return _street_work; }
            set { _street_work = value; }
        }
        public string taxname
        {
            get { return _taxname; }
            set { _taxname = value; }
        }
        public string taxnumber
        {
            get { return _taxnumber; }
            set { _taxnumber = value; }
        }
        public string zipcode
        {
            get { return _zipcode; }
            set { _zipcode = value; }
        }
        /// <summary>
        /// createdate and lastupdate are set independently, and nothing here keeps lastupdate at or
        /// after createdate.
        /// </summary>
        public DateTime createdate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }
        public DateTime lastupdate
        {
            get { return _lastupdate; }
            set { _lastupdate = value; }
        }
        /// <summary>
        /// Has no initializer, so groups is null until assigned, and code that loops over it has to
        /// check for null first.
        /// </summary>
        public List<Group> groups { get; set; }
        /// <summary>
        /// Defaults to false. Nothing in this class sets it, so it shows only what the filling code
        /// assigns.
        /// </summary>
        public Boolean isExists { get; set; }
        #endregion Public Properties [ End ] :::::::::::::::::::::::::::::::::
    }
}
