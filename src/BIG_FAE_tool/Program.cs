using System.Windows.Forms;
using Microsoft.Win32;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace BIG2FBXcs.GL
{
}
