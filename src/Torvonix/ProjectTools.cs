using System.Windows.Forms;

using Microsoft.Win32;
using BIG2FBXcs;

namespace fae_tool
{
}
