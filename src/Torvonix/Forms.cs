using System.Windows.Forms;
using BIG2FBXcs;
using Microsoft.Office.Interop.Excel;

namespace fae_tool
{
}
