namespace Excel2SMS.code.api
{
    /// <summary>
    /// kaydetme modülü ile kullanılan api model sınıfı
    /// </summary>
    public class Contact1
    {
        /// <summary>
        /// This field has no initializer and is null until it is assigned.
        /// </summary>
        public ContactInfo Contact;
    }
}
