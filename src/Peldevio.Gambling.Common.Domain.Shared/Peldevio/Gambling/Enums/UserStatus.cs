/*
 * Declares an enum with no named members, so only casts give it values.
 */
namespace Peldevio.Gambling.Enums;

public enum UserStatus
{
}
