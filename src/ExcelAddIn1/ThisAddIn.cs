namespace ExcelAddIn1
{
    /// <summary>
    /// eklentinin başlangıcı: Excel bu sınıfı kendi Application nesnesiyle oluşturur
    /// </summary>
    public class ThisAddIn
    {
        public Microsoft.Office.Interop.Excel.Application Application;

        public ThisAddIn(Microsoft.Office.Interop.Excel.Application application)
        {
            this.Application = application;
            Globals.ThisAddIn = this;
        }
    }

    internal static class Globals
    {
        internal static ThisAddIn ThisAddIn;
    }
}
