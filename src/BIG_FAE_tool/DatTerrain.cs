using BIG2FBXcs;

namespace BIG2FBXcs
{
}
