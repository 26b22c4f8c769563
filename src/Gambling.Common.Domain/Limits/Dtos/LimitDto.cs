/*
 * Holds an optional currency code with a limit's minimum and maximum values.
 */
namespace Peldevio.Gambling.Limits.Dtos;

public class LimitDto
{
    public string? Currency { get; set; }
    public decimal MinValue { get; set; }
    public decimal MaxValue { get; set; }
}
