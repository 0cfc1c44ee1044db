namespace Excel2SMS.code.api
{
    /// <summary>
    /// api cevaplarının Response alanı için kullanılan model sınıfı
    /// </summary>
    public class Response
    {
    }
}
