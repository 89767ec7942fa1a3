namespace TELRANIX.CPConverter
{
}
