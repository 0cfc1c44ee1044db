// Stand-in for Excel's object model (Microsoft.Office.Interop.Excel). Excel is the host that loads
// ExcelAddIn1 and can't run here, and its interop package isn't served, so this keeps one sheet's
// values and colours in memory with only the members that the add-in's dialogs call, plus
// Worksheet.Cells and the Value2 setter to fill a sheet.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlYesNoGuess
    {
        xlGuess = 0,
        xlYes = 1,
        xlNo = 2
    }

    public class Application
    {
        public object ActiveSheet { get; set; }
    }

    internal class Cell
    {
        public object value;
        public object color;
    }

    public class Worksheet
    {
        /// <summary>
        /// One entry a row, top row first; each maps a column number to its cell.
        /// </summary>
        internal readonly List<Dictionary<int, Cell>> rows = new List<Dictionary<int, Cell>>();

        public Range Cells
        {
            get { return new Range(this, 1, 1, 1048576, 16384, false); }
        }

        /// <summary>
        /// From A1 to the last row and column that hold a value.
        /// </summary>
        public Range UsedRange
        {
            get
            {
                int lastRow = 1, lastColumn = 1;
                for (int r = 0; r < rows.Count; r++)
                    foreach (KeyValuePair<int, Cell> cell in rows[r])
                        if (cell.Value.value != null)
                        {
                            lastRow = Math.Max(lastRow, r + 1);
                            lastColumn = Math.Max(lastColumn, cell.Key);
                        }
                return new Range(this, 1, 1, lastRow, lastColumn, false);
            }
        }

        internal Cell cell(int row, int column, bool create)
        {
            while (create && rows.Count < row)
                rows.Add(new Dictionary<int, Cell>());
            Cell found = null;
            if (row <= rows.Count && !rows[row - 1].TryGetValue(column, out found) && create)
                rows[row - 1][column] = found = new Cell();
            return found;
        }
    }

    public class Interior
    {
        private readonly Range range;

        internal Interior(Range range)
        {
            this.range = range;
        }

        public object Color
        {
            get { return range.first(c => c.color); }
            set { range.each(c => c.color = value); }
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int top, left, bottom, right;
        private readonly bool byRows;

        internal Range(Worksheet sheet, int top, int left, int bottom, int right, bool byRows)
        {
            this.sheet = sheet;
            this.top = top;
            this.left = left;
            this.bottom = bottom;
            this.right = right;
            this.byRows = byRows;
        }

        public Range Rows
        {
            get { return new Range(sheet, top, left, bottom, right, true); }
        }

        public Range Cells
        {
            get { return new Range(sheet, top, left, bottom, right, false); }
        }

        /// <summary>
        /// The number of rows of a range got from Rows, else of cells.
        /// </summary>
        public int Count
        {
            get { return (bottom - top + 1) * (byRows ? 1 : right - left + 1); }
        }

        /// <summary>
        /// 1-based and relative to the range. With ColumnIndex missing, RowIndex is the row of a
        /// range got from Rows, else the cell counted row by row; with RowIndex missing, ColumnIndex
        /// is the column of the first row.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                if (ColumnIndex == Missing.Value)
                {
                    int index = Convert.ToInt32(RowIndex) - 1;
                    if (byRows)
                        return new Range(sheet, top + index, left, top + index, right, false);
                    int width = right - left + 1;
                    return this[index / width + 1, index % width + 1];
                }
                int row = top + (RowIndex == Missing.Value ? 0 : Convert.ToInt32(RowIndex) - 1);
                int column = left + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(sheet, row, column, row, column, false);
            }
        }

        public object Value
        {
            get { return Value2; }
            set { Value2 = value; }
        }

        public object Value2
        {
            get { return first(c => c.value); }
            set { each(c => c.value = value); }
        }

        public object get_Value(object RangeValueDataType)
        {
            return Value2;
        }

        public Interior Interior
        {
            get { return new Interior(this); }
        }

        /// <summary>
        /// Deletes each row after the first (the header, with xlYes) whose value in the range's
        /// column Columns equals an earlier row's, and moves the rows below up.
        /// </summary>
        public void RemoveDuplicates(object Columns, XlYesNoGuess Header)
        {
            int column = left + Convert.ToInt32(Columns) - 1;
            HashSet<object> seen = new HashSet<object>();
            List<int> repeated = new List<int>();
            for (int row = Header == XlYesNoGuess.xlYes ? top + 1 : top; row <= bottom; row++)
            {
                Cell cell = sheet.cell(row, column, false);
                if (!seen.Add(cell == null ? null : cell.value))
                    repeated.Add(row);
            }
            for (int i = repeated.Count - 1; i >= 0; i--)
                if (repeated[i] <= sheet.rows.Count)
                    sheet.rows.RemoveAt(repeated[i] - 1);
        }

        internal object first(Func<Cell, object> read)
        {
            Cell cell = sheet.cell(top, left, false);
            return cell == null ? null : read(cell);
        }

        internal void each(Action<Cell> write)
        {
            for (int row = top; row <= bottom; row++)
                for (int column = left; column <= right; column++)
                    write(sheet.cell(row, column, true));
        }
    }
}
