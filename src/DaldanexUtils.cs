namespace DaldanexUtils
{
}
