using System.Drawing.Imaging;

using OpenTK.Graphics.OpenGL;
using OpenTK.OpenAL;

namespace Classes
{
}
