/*
 * Lets a type carry a settable, optional IP address and IP flag.
 */
namespace Peldevio.Gambling;

public interface IHaveIp
{
    string? IpAddress { get; set; }
    string? IpFlag { get; set; }
}
