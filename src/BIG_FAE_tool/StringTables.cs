using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using OpenTK.Input;

namespace BIG2FBXcs
{
}
