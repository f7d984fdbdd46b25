using Microsoft.Office.Interop.Excel;

namespace Classes
{
}
