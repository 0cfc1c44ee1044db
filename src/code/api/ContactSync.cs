using System.Collections.Generic;

namespace Excel2SMS.code.api
{
    /// <summary>
    /// kaydetme modülü ile kullanılan api model sınıfı
    /// </summary>
    public class ContactSync
    {
        /// <summary>
        /// kişilerin listesini belirtir
        /// </summary>
        public List<ContactInfo> Contacts = new List<ContactInfo>();
        /// <summary>
        /// bu listenin ekleneceği/güncelleneceği grup id
        /// </summary>
        public int GroupId = -1;
    }
}
