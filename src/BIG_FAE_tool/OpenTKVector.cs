using OpenTK;

namespace BIG2FBXcs
{
}
