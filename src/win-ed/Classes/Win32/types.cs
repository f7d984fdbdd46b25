namespace Win32
{
}
