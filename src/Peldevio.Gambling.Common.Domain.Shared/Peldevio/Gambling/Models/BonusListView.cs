/*
 * Gathers bonus views in a list and adds roll-up values over them: a serialized activity flag and
 * JSON-ignored sums.
 */
using Peldevio.Gambling.Enums;
using System.Text.Json.Serialization;

namespace Peldevio.Gambling.Models;

public class BonusListView : List<BonusView>
{
    /// <summary>
    /// True if at least one bonus is active and Posted or InProgress; an empty list gives false.
    /// </summary>
    public bool IsActive => this.Any(a => a.IsActive && (a.Status == PostingStatus.Posted || a.Status == PostingStatus.InProgress));

    [JsonIgnore]
    public decimal BonusAmountValue => this.Sum(s => s.BonusAmountValue);

    [JsonIgnore]
    public decimal BonusMoneyPayout => this.Sum(s => s.BonusMoneyPayout);

    [JsonIgnore]
    public decimal BonusMoneyBet => this.Sum(s => s.BonusMoneyBet);

    [JsonIgnore]
    public decimal BonusBalance => this.Sum(s => s.BonusBalance.Value);

    [JsonIgnore]
    public decimal LockedMoney => this.Where(w => w.LockInitial).Sum(s => s.InitialAmount);
}
