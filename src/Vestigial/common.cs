using Classes;
using BIG2FBXcs;

namespace fae_tool
{
}
