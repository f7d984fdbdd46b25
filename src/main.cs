using System.Windows.Forms;
using System.Media;
using Microsoft.Office.Interop.Excel;
using Win32;

namespace fae_tool
{
}
