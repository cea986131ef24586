namespace BelriVan
{
}
