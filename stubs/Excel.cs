// Stand-in for Microsoft.Office.Interop.Excel (the Excel host program, which cannot run here).
// Only what the project calls: Application.Cells[row, col], written and read back, the cells kept in memory.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application() { Cells = new Range(); }

        public Range Cells { get; }
    }

    public class Range
    {
        private readonly Dictionary<(int, int), object> cells = new Dictionary<(int, int), object>();

        public object this[int row, int col]
        {
            get { return cells.TryGetValue((row, col), out object value) ? value : null; }
            set { cells[(row, col)] = value; }
        }
    }
}
