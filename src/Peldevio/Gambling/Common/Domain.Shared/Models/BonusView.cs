using System.Extensions;
using System.Text.Json.Serialization;
using Peldevio.Gambling.Enums;
using Tjt.Models;

namespace Peldevio.Gambling.Models;

public record BonusView
{
    public DateTime? Created { get; set; }
    public int? Id { get; set; }
    /// <summary>
    /// A null or zero Id both mean no bonus, which forces the bonus balance to zero.
    /// </summary>
    public bool IsActive => Id.HasValue && Id != 0;
    public string? DisplayName { get; set; }

    /// <summary>
    ///     The value used to determine how much bonus users get.
    ///     Could be a percentage or a fixed amount depending on the bonus kind.
    /// </summary>
    public decimal BonusAmountValue { get; set; }

    public decimal InitialAmount { get; set; }

    /// <summary>
    ///     How much money does user have? That is going to be active when they won a bonus.
    /// </summary>
    [JsonIgnore]
    public decimal RealAmountValue { get; set; }

    /// <summary>
    ///     How much money does a user need to wager
    /// </summary>
    public decimal WageringAmount { get; set; }

    public double WageringRequirement { get; set; }

    public BonusKind BonusKind { get; set; }
    public PostingStatus Status { get; set; }

    /// <summary>
    ///     If true, then the initial amount cannot be withdrawn.
    /// </summary>
    public bool LockInitial { get; set; }

    public DateTime? ExpiryDate { get; set; }

    [JsonIgnore]
    public decimal CurrentRealMoneyPayoutValue { get; set; }

    [JsonIgnore]
    public decimal CurrentBonusMoneyPayoutValue { get; set; }

    public string? Currency { get; set; }

    /// <summary>
    ///     How much money user payed out when they got a bonus.
    /// </summary>
    public decimal BonusMoneyPayout { get; set; }

    /// <summary>
    ///     How much money user bet.
    ///     Note this might be bigger than wagering percentage, since there might be goods over a contribution factor
    ///     that may increase the wagered percentage that counts towards the bonus.
    /// </summary>
    public decimal BonusMoneyBet { get; set; }

    [JsonIgnore]
    public string? VendorIds { get; set; }

    [JsonIgnore]
    public bool ExcludeVendors { get; set; }

    [JsonIgnore]
    public string? SupportedCountries { get; set; }

    [JsonIgnore]
    public bool ExcludeCountry { get; set; }

    [JsonIgnore]
    public Currency LeftToWager => new(
        Currency,
        (WageringAmount - BonusMoneyPayout).EnsureDownTo(0M),
        2
    );

    [JsonIgnore]
    public decimal WageredPercent =>
        Tjt.Models.Currency.ValueInMinorUnits(BonusMoneyPayout.Division(WageringAmount, 0M), 2).EnsureUpTo(100L);

    /// <summary>
    /// Serialized, unlike LeftToWager and WageredPercent, so clients receive this balance.
    /// </summary>
    public Currency BonusBalance => GetBonusBalance();

    /// <summary>
    /// Amount plus bet minus payout, floored at zero: 50 + 30 - 20 gives 60. An inactive bonus
    /// always gives 0.
    /// </summary>
    public Currency GetBonusBalance() =>
        new(
            Currency,
            IsActive
                ? Math.Max(BonusAmountValue + BonusMoneyBet - BonusMoneyPayout, 0.0M)
                : 0.0M,
            2
        );
}
