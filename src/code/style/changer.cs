using System.Drawing;
using System.Windows.Forms;

namespace Excel2SMS.code.style
{
    /// <summary>
    /// arayüz kontrollerine pencerelerin görünümünü veren sınıf
    /// </summary>
    public class changer
    {
        /// <summary>
        /// Flat, with the green of the dialogs' separator line and white text.
        /// </summary>
        public static void button(Button button)
        {
            button.FlatStyle = FlatStyle.Flat;
            button.BackColor = Color.FromArgb(51, 107, 79);
            button.ForeColor = Color.White;
        }
    }
}
