/*
 * Separates owned places from rented ones, and Owned, being 0, is the default.
 */
namespace ValriRex.Shared.Models.Sites;

public enum PlaceType
{
    Owned,
    Rented
}
