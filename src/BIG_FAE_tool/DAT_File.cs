using System.Windows.Forms;
using System.Drawing.Imaging;

namespace BIG2FBXcs
{
}
