using BIG2FBXcs;

namespace Classes
{
}
