using Microsoft.Office.Interop.Excel;

namespace BIG2FBXcs
{
}
