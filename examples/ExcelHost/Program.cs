// Plays Excel's part, which can't run here: reads a CSV file into a stand-in sheet (stubs/Excel),
// starts the add-in over it as Excel would, and opens the dialog that the add-in's ribbon button
// would open. When the dialog is closed, it prints the sheet, each coloured row followed by its colour.
using System;
using System.IO;
using System.Reflection;
using Excel2SMS.wins;
using ExcelAddIn1;
using Microsoft.Office.Interop.Excel;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length != 2 || !File.Exists(args[0]) || (args[1] != "find" && args[1] != "remove"))
        {
            Console.WriteLine("usage: ExcelHost.exe <sheet.csv> find|remove");
            return 1;
        }
        Worksheet sheet = new Worksheet();
        string[] lines = File.ReadAllLines(args[0]);
        for (int r = 0; r < lines.Length; r++)
        {
            string[] values = lines[r].Split(',');
            for (int c = 0; c < values.Length; c++)
                if (values[c] != "")
                    ((Range)sheet.Cells[r + 1, c + 1]).Value2 = values[c];
        }
        Application application = new Application();
        application.ActiveSheet = sheet;
        new ThisAddIn(application);

        System.Windows.Forms.Form dialog = args[1] == "find" ? new repeated_works() : (System.Windows.Forms.Form)new repeated_works_delete();
        dialog.ShowDialog();

        Console.OutputEncoding = new System.Text.UTF8Encoding(false);
        Range rows = sheet.UsedRange.Rows;
        for (int r = 1; r <= rows.Count; r++)
        {
            Range row = (Range)rows[r, Missing.Value];
            string[] values = new string[row.Cells.Count];
            for (int c = 1; c <= values.Length; c++)
                values[c - 1] = Convert.ToString(((Range)row.Cells[c, Missing.Value]).Value2);
            object color = row.Interior.Color;
            Console.WriteLine(string.Join(",", values) + (color == null ? "" : " | " + color));
        }
        return 0;
    }
}
