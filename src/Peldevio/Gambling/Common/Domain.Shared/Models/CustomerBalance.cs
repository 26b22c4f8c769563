/*
 * Snapshot of a customer's status and balances, with each money total held as a Currency, plus
 * their active bonuses.
 */
using Peldevio.Gambling.Enums;
using Tjt.Models;

namespace Peldevio.Gambling.Models;

public record CustomerBalance
{
    public UserStatus Status { get; init; }
    public string Currency { get; init; } = default!;
    public Currency TotalMoney { get; init; } = default!;
    public Currency TotalRealMoney { get; init; } = default!;
    public Currency TotalBonusMoney { get; init; } = default!;
    public Currency LockedMoney { get; init; } = default!;
    public bool Locked { get; init; }
    /// <summary>
    /// Unlike the init-only members, this list can be reassigned later; it starts empty.
    /// </summary>
    public List<CustomerBonus> ActiveBonuses { get; set; } = new();
}
