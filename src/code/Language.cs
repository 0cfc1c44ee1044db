/*
 * Replaces the Text of a form and of each control nested in it, depth first, with translations
 * read from lang/<two-letter UI language>.txt beside the assembly's CodeBase. A control's current
 * Text is its key, and an unmatched key or a missing file leaves the text as it was.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Excel2SMS.code
{
    /// <summary>
    /// arayüz metinlerini kullanıcının dilinde verir: lang/&lt;dil&gt;.txt, her satırda bir anahtar=metin
    /// </summary>
    public class Language
    {
        private Dictionary<String, String> texts = new Dictionary<String, String>();

        public Language(Form form)
        {
            // CodeBase, not Location: hosts load add-ins from a shadow copy, without the lang folder.
            String file = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Language).Assembly.CodeBase).LocalPath), "lang",
                CultureInfo.CurrentUICulture.TwoLetterISOLanguageName + ".txt");
            if (File.Exists(file))
            {
                foreach (String line in File.ReadAllLines(file))
                {
                    // Splits at the first '=', so "a=b=c" gives key a and text b=c; i > 0 skips
                    // lines with no '=' or an empty key, and a repeated key keeps its last text.
                    int i = line.IndexOf('=');
                    if (i > 0)
                        texts[line.Substring(0, i)] = line.Substring(i + 1);
                }
            }
            translate(form);
        }

        private void translate(Control control)
        {
            control.Text = getValue(control.Text);
            foreach (Control child in control.Controls)
                translate(child);
        }

        public String getValue(String key)
        {
            return getValue(key, key);
        }

        public String getValue(String key, String text)
        {
            String value;
            return texts.TryGetValue(key, out value) ? value : text;
        }
    }
}
