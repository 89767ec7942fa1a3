namespace FarsiLibrary.Utils
{
}
