using Microsoft.Win32;
using System.Windows.Forms;

namespace Classes
{
}
