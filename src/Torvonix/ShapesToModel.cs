using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;

using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

using BIG2FBXcs;

namespace fae_tool
{
}
