using Microsoft.Office.Interop.Excel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace BIG2FBXcs
{
}
