namespace Classes
{
}
