namespace BIG2FBXcs
{
}
