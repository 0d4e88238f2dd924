// A STAND-IN for Excel's interop assembly (Microsoft.Office.Interop.Excel), not Excel itself.
// Excel is a host program that no machine here runs and no registry serves, so this plain
// stand-in holds only the members Mask Data calls. A workbook is the plain text of its file: one
// worksheet, a row a line, cells split by commas. Quit writes each changed workbook back to its
// file, standing in for the user answering Excel's save prompt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        bool Visible { get; set; }
        Workbooks Workbooks { get; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        public bool Visible { get; set; }
        public Workbooks Workbooks { get { return workbooks; } }

        public void Quit()
        {
            foreach (Workbook workbook in workbooks.open)
                if (workbook.changed)
                    File.WriteAllLines(workbook.path, workbook.sheet.rows.ConvertAll(row => string.Join(",", row)));
            workbooks.open.Clear();
        }
    }

    public class Workbooks
    {
        internal readonly List<Workbook> open = new List<Workbook>();

        public Workbook Open(string Filename)
        {
            Workbook workbook = new Workbook(Filename);
            open.Add(workbook);
            return workbook;
        }
    }

    public class Workbook
    {
        internal readonly string path;
        internal readonly Worksheet sheet;
        internal bool changed;

        internal Workbook(string path)
        {
            this.path = path;
            sheet = new Worksheet(this, new List<string>(File.ReadAllLines(path)).ConvertAll(line => line.Split(',')));
        }

        public Sheets Worksheets { get { return new Sheets(sheet); } }
    }

    public class Sheets : IEnumerable
    {
        private readonly Worksheet sheet;

        internal Sheets(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public IEnumerator GetEnumerator()
        {
            yield return sheet;
        }
    }

    public class Worksheet
    {
        internal readonly Workbook workbook;
        internal readonly List<string[]> rows;

        internal Worksheet(Workbook workbook, List<string[]> rows)
        {
            this.workbook = workbook;
            this.rows = rows;
        }

        public Range UsedRange { get { return new Range(this, -1, -1); } }
    }

    /// <summary>
    /// Either the sheet's used range (row -1), whose cells enumerate row by row, or one cell.
    /// </summary>
    public class Range : IEnumerable
    {
        private readonly Worksheet sheet;
        private readonly int row;
        private readonly int column;

        internal Range(Worksheet sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
        }

        public Range Cells { get { return this; } }

        public object Value2
        {
            get { return sheet.rows[row][column]; }
            set
            {
                sheet.rows[row][column] = Convert.ToString(value);
                sheet.workbook.changed = true;
            }
        }

        public IEnumerator GetEnumerator()
        {
            for (int r = 0; r < sheet.rows.Count; r++)
                for (int c = 0; c < sheet.rows[r].Length; c++)
                    yield return new Range(sheet, r, c);
        }
    }
}
