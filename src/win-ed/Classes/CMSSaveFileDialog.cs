using System.Windows.Forms;
using Win32;

namespace Classes
{
}
