/*
 * Declares a record with no members, for places that need a type but carry no data.
 */
namespace Peldevio.Gambling;

public record EmptyDto
{
}
