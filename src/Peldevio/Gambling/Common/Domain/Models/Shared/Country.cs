/*
 * Country with non-nullable name and ISO code, and nullable currency and dial code.
 */
namespace Peldevio.Gambling.Models;

public class Country
{
    public string Name { get; set; } = default!;
    public string ISO { get; set; } = default!;
    public string? Currency { get; set; }
    public string? DialCode { get; set; }
}
