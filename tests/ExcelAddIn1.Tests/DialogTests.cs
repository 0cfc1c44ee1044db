/*
 * Drives the two duplicate-record dialogs through their controls, found by name, over a sheet
 * built in memory, then checks the status strip and the sheet. start fills the sheet and builds
 * ThisAddIn, which stores itself in Globals.ThisAddIn; the find and remove tests call start before
 * creating their dialog. click runs one pass of a dialog, and print reduces the sheet to column A
 * and each row's colour.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Excel2SMS.wins;
using ExcelAddIn1;
using Microsoft.Office.Interop.Excel;
using Xunit;

// The dialogs share one UI.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExcelAddIn1.Tests
{
    public class DialogTests
    {
        // Fills a stand-in sheet from comma-separated lines and starts the add-in over it, as Excel would.
        static Worksheet start(params string[] lines)
        {
            Worksheet sheet = new Worksheet();
            for (int r = 0; r < lines.Length; r++)
            {
                // Empty values are skipped, so "Ali," leaves B4 without a cell, and its Value2
                // reads back null.
                string[] values = lines[r].Split(',');
                for (int c = 0; c < values.Length; c++)
                    if (values[c] != "")
                        ((Range)sheet.Cells[r + 1, c + 1]).Value2 = values[c];
            }
            new ThisAddIn(new Microsoft.Office.Interop.Excel.Application { ActiveSheet = sheet });
            return sheet;
        }

        // Shows the dialog, chooses the column, clicks the work button and closes the message box.
        static void click(Form dialog, int column, bool gsm = false)
        {
            dialog.Show();
            ComboBox columns = (ComboBox)dialog.Controls.Find("_columns", true)[0];
            // The column list may still be empty when Show returns, so this pumps the message
            // queue for up to 500 tries of 10 ms, about 5 seconds; if it stays empty, setting
            // SelectedIndex below throws.
            for (int i = 0; i < 500 && columns.Items.Count == 0; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
            columns.SelectedIndex = column;
            if (gsm)
                ((CheckBox)dialog.Controls.Find("_isGSM", true)[0]).Checked = true;
            // PerformClick does not return while a modal form is open, so this timer ticks inside
            // that form's message loop every 200 ms, closes the first open form other than the
            // dialog and stops; the Stop after the click covers a click that opened nothing.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in System.Windows.Forms.Application.OpenForms)
                    if (form != dialog)
                    {
                        timer.Stop();
                        form.Close();
                        return;
                    }
            };
            timer.Start();
            ((Button)dialog.Controls.Find("_workButton", true)[0]).PerformClick();
            timer.Stop();
        }

        static string status(Form dialog)
        {
            return ((StatusStrip)dialog.Controls.Find("statusStrip1", true)[0]).Items["_ts"].Text;
        }

        // The sheet's first column, each coloured row followed by its colour.
        static string[] print(Worksheet sheet)
        {
            // Interior.Color of a row reads only its first cell, so the printed colour is that of
            // the row's column A cell.
            Range rows = sheet.UsedRange.Rows;
            string[] lines = new string[rows.Count];
            for (int r = 1; r <= rows.Count; r++)
            {
                Range row = (Range)rows[r, Missing.Value];
                object color = row.Interior.Color;
                lines[r - 1] = ((Range)row.Cells[1, Missing.Value]).Value2 + (color == null ? "" : " | " + color);
            }
            return lines;
        }

        [Fact]
        public void marks_repeated_rows_plain_and_as_gsm_numbers()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("tr-TR");
            // Below the header, column A holds Ali and Veli twice each, so the first pass expects
            // 2 repeats, with only the later rows, 4 and 6, coloured.
            string[] lines = { "Ad,GSM", "Ali,0532 123 4567", "Veli,+90 532 123 45 67", "Ali,", "Can,532 12", "Veli,5321234567" };

            Worksheet sheet = start(lines);
            using (repeated_works dialog = new repeated_works())
            {
                click(dialog, 0);
                Assert.Equal("Mükkerer Kayıtlar Düzenlendi, Toplam Mükerrer Kayıt Sayısı :2", status(dialog));
            }
            Assert.Equal(new[] { "Ad", "Ali", "Veli", "Ali | 8421504", "Can", "Veli | 8421504" }, print(sheet));

            // The empty cell and the number with too few digits are skipped.
            sheet = start(lines);
            using (repeated_works dialog = new repeated_works())
            {
                click(dialog, 1, gsm: true);
                Assert.Equal("Mükkerer Kayıtlar Düzenlendi, Toplam Mükerrer Kayıt Sayısı :2", status(dialog));
            }
            // Rows 2, 3 and 6 end in the same ten digits, 5321234567, so the later two are the
            // expected repeats and row 2 keeps no colour.
            Assert.Equal(new[] { "Ad", "Ali", "Veli | 8421504", "Ali", "Can", "Veli | 8421504" }, print(sheet));
        }

        [Fact]
        public void removes_repeated_rows_and_keeps_the_header()
        {
            Worksheet sheet = start("Ad,GSM", "Ali,1", "Veli,2", "Ali,3", "Can,4", "Veli,5");
            using (repeated_works_delete dialog = new repeated_works_delete())
                click(dialog, 0);
            // Ali,3 and Veli,5 repeat column A values from rows above and are expected gone,
            // leaving the header and three rows.
            Assert.Equal(new[] { "Ad", "Ali", "Veli", "Can" }, print(sheet));
        }

        [Fact]
        public void en_culture_gives_a_dialog_its_english_title_and_labels()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            try
            {
                using (repeated_works dialog = new repeated_works())
                {
                    Assert.Equal("Duplicate Records", dialog.Text);
                    Assert.Equal("Select Field", dialog.Controls.Find("label31", true)[0].Text);
                    Assert.Equal("Select Column", dialog.Controls.Find("label1", true)[0].Text);
                    Assert.Equal("Field is a GSM number", dialog.Controls.Find("_isGSM", true)[0].Text);
                }
            }
            finally
            {
                // Resets to the invariant culture, not to the culture in force before the test.
                Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            }
        }
    }
}
