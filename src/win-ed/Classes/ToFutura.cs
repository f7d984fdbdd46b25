using System.Drawing.Text;
using System.Drawing.Drawing2D;
using Classes.Win32;

namespace Classes
{
}
