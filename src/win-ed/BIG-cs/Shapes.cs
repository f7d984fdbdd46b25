using System.Windows.Forms;

namespace Classes
{
}
