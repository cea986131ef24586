namespace RSUtility
{
}
