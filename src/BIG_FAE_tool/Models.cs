using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;

using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace BIG2FBXcs
{
}
