/*
 * Init-only record of a customer's bonus in one currency: bonus money, wager left, amount wagered
 * and wagered percent.
 */
using Tjt.Models;

namespace Peldevio.Gambling.Models;

public record CustomerBonus
{
    public string Currency { get; init; } = default!;
    public Currency BonusMoney { get; init; } = default!;
    public Currency LeftWager { get; init; } = default!;
    public Currency Wagered { get; init; } = default!;
    public double WageredPercent { get; init; } = default!;
}
