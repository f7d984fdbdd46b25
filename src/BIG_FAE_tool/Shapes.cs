using System.Windows.Forms;

namespace BIG2FBXcs
{
}
