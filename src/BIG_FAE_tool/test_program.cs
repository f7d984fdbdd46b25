using System.Windows.Forms;
using BIG2FBXcs;

namespace fae_tool
{
}
