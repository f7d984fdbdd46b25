using Microsoft.Office.Interop.Excel;
using BIG2FBXcs;

namespace BIG2FBXcs
{
}
