using Microsoft.Office.Interop.Excel;
using OpenTK.Audio;
using OpenTK.Audio.OpenAL;
using BIG2FBXcs;

namespace BIG2FBXcs
{
}
