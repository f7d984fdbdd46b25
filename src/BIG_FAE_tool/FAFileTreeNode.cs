using System.Security.Policy;
using System.Windows.Forms;

namespace BIG2FBXcs
{
}
