/*
 * Two balance models on BaseUserBalance track a player's real-money and bonus-money sides across a
 * series of operations. Init computes the bonus and real balances, sets the initial total and
 * makes each before/after pair equal. InitDebit and InitCredit then set Amount, split it into
 * RealMoney and RealBonusMoney, and move the previous after-values into the before-values before
 * applying the split. When a bonus is active and the caller passes no bonus part, GameUserBalance
 * chooses the split itself. UserBalance always uses the split it is given, and in Init it takes
 * locked deposit money out of the balance while bonuses are active.
 */
using Tjt.Models;

namespace Peldevio.Gambling.Models;

public record GameUserBalance : BaseUserBalance
{
    public GameUserBalance(string currency, decimal debitBets, decimal creditBets, decimal debitTransactions,
        decimal creditTransactions, decimal feeTransactions, decimal bonusMoneyBet, decimal bonusMoneyPayout,
        decimal bonusRealAmount, BonusView bonus) : base(currency, debitBets, creditBets, debitTransactions,
        creditTransactions, feeTransactions, bonusMoneyBet, bonusMoneyPayout, bonusRealAmount)
    {
        Bonus = bonus;
    }

    /// <summary>
    /// Supplies the bonus balance, the active flag and the payout totals that InitCredit uses to
    /// split a payout.
    /// </summary>
    public BonusView Bonus { get; set; }

    /// <inheritdoc />
    public override Currency GetBonusBalance()
    {
        return Bonus.GetBonusBalance();
    }

    /// <inheritdoc />
    public override void InitDebit(decimal amount, decimal? bonus = null)
    {
        var realMoney = amount;
        var realBonusMoney = bonus ?? 0;

        // Amount is the real part plus any explicit bonus part; when bonus is null the whole
        // amount starts out as real money.
        Amount = new Currency(Currency, amount + realBonusMoney);

        // The split is chosen here only when the caller gave none: the bonus balance is spent
        // first and real money covers any shortfall.
        if (Bonus.IsActive && bonus == null)
        {
            realMoney = 0;

            var res = RealAfterBonusBalance - Amount.Value;

            realBonusMoney = Amount.Value;

            // For example, a bonus balance of 30 and an amount of 50 give res -20, so 30 comes
            // from bonus and 20 from real money; a bonus balance of 80 takes all 50 from bonus.
            if (res.Value < 0)
            {
                realBonusMoney = RealAfterBonusBalance.Value;
                realMoney = Math.Abs(res.Value);
            }
        }

        RealBonusMoney = new Currency(Currency, realBonusMoney);
        RealMoney = new Currency(Currency, realMoney);

        // Moving the after-value into the before-value makes each call one step from the previous
        // one, so repeated calls chain.
        RealBeforeBalance = RealAfterBalance;
        RealAfterBalance -= RealMoney.Value;

        RealBeforeBonusBalance = RealAfterBonusBalance;
        RealAfterBonusBalance -= RealBonusMoney.Value;
        // The total moves by the whole Amount, whichever way it was split.
        TotalAfterBalance -= Amount.Value;
    }

    /// <inheritdoc />
    public override void InitCredit(decimal amount, decimal? bonus = null)
    {
        var realMoney = amount;
        var realBonusMoney = bonus ?? 0;

        Amount = new Currency(Currency, amount + realBonusMoney);

        if (Bonus.IsActive && bonus == null)
        {
            realMoney = 0;

            // The payout is split in the same proportion as earlier bonus and real payouts; a sum
            // at or below 0 is replaced by 1 to avoid dividing by zero.
            var summ = Bonus.CurrentRealMoneyPayoutValue + Bonus.CurrentBonusMoneyPayoutValue;
            var ratio = Bonus.CurrentBonusMoneyPayoutValue / (summ <= 0 ? 1 : summ);

            // A ratio of 0 sends the whole amount to bonus money, so real money becomes 0; with
            // payouts of 60 real and 40 bonus, ratio 0.4 splits 25 into 10 bonus and 15 real.
            if (ratio == 0)
            {
                realBonusMoney = Amount.ValueWithPrecision();
            }
            else
            {
                realBonusMoney = (Amount * ratio).ValueWithPrecision();
            }

            // The real part is whatever is left of Amount after the bonus part.
            realMoney = (Amount - realBonusMoney).ValueWithPrecision(Digits);
        }

        RealBonusMoney = new Currency(Currency, realBonusMoney);
        RealMoney = new Currency(Currency, realMoney);

        RealBeforeBalance = RealAfterBalance;
        RealAfterBalance += RealMoney.Value;

        RealBeforeBonusBalance = RealAfterBonusBalance;
        RealAfterBonusBalance += RealBonusMoney.Value;
        TotalAfterBalance += Amount.Value;
    }

    /// <inheritdoc />
    public override void Init(bool zeroIfNegative = false)
    {
        RealBonusMoney = new Currency(Currency, 0);

        BonusBalance = GetBonusBalance();
        Balance = GetBalance();

        // The balance passes through EnsureNoNegative before the total is formed, so the total
        // uses the adjusted value.
        if (zeroIfNegative)
        {
            Balance = Balance.EnsureNoNegative();
        }

        TotalAfterBalance = TotalInitialBalance = Balance + BonusBalance.Value;

        // Before and after values start equal, so the first debit or credit moves from this
        // snapshot.
        RealAfterBonusBalance = RealBeforeBonusBalance = new Currency(Currency, BonusBalance.Value);
        RealAfterBalance = RealBeforeBalance = new Currency(Currency, Balance.Value);
    }
}

public record UserBalance : BaseUserBalance
{
    public UserBalance()
    {
    }

    public UserBalance(string provider, string currency, decimal debitBets, decimal creditBets, decimal debitTransactions,
        decimal creditTransactions, decimal feeTransactions, decimal bonusMoneyBet, decimal bonusMoneyPayout,
        decimal bonusRealAmount, BonusListView bonuses) : base(currency, debitBets, creditBets, debitTransactions,
        creditTransactions, feeTransactions, bonusMoneyBet, bonusMoneyPayout, bonusRealAmount)
    {
        Provider = provider;
        Bonuses = bonuses;
        // LockedDepositsAmount comes from the bonus list here; the parameterless constructor
        // leaves it at 0 with an empty list.
        LockedDepositsAmount = bonuses.LockedMoney;
    }

    public bool HasDeposit { get; set; }
    public string? Provider { get; set; }
    public BonusListView Bonuses { get; set; } = new();
    public Currency LockedMoney { get; set; } = default!;
    public decimal LockedDepositsAmount { get; set; }

    /// <inheritdoc />
    public override Currency GetBonusBalance()
    {
        var bonusBalanceValue = 0m;
        if (Bonuses.IsActive)
        {
            // The bonus amount plus bonus bets minus bonus payouts, floored at 0; for example, 100
            // + 10 - 30 gives 80, and 100 + 0 - 150 gives 0.
            var result = Bonuses.BonusAmountValue + BonusMoneyBet.Value - BonusMoneyPayout.Value;
            bonusBalanceValue = result < 0 ? 0 : result;
        }

        return new Currency(Currency, bonusBalanceValue);
    }

    /// <inheritdoc />
    public override void Init(bool zeroIfNegative = false)
    {
        // The locked values are reset so that a repeated Init does not keep an earlier lock.
        RealBonusMoney = new Currency(Currency, 0);
        LockedMoney = new Currency(Currency, 0);
        LockedBalance = new Currency(Currency, 0);

        BonusBalance = GetBonusBalance();
        Balance = GetBalance();

        if (zeroIfNegative)
        {
            Balance = Balance.EnsureNoNegative();
        }

        // The total is formed before the locked money is removed, so TotalInitialBalance includes
        // the locked deposits while RealAfterBalance does not.
        TotalAfterBalance = TotalInitialBalance = Balance + BonusBalance.Value;

        if (Bonuses.IsActive)
        {
            // If the balance cannot cover the locked deposits, all of it is locked and the balance
            // becomes 0; for example, a balance of 70 against 100 locks 70, and a balance of 150
            // locks 100 and leaves 50.
            if (Balance.Value - LockedDepositsAmount < 0)
            {
                LockedMoney = new Currency(Currency, Balance.Value);
                Balance = new Currency(Currency, 0);
            }
            else
            {
                LockedMoney = new Currency(Currency, LockedDepositsAmount);
                Balance -= LockedMoney.Value;
            }
        }

        RealAfterBonusBalance = RealBeforeBonusBalance = new Currency(Currency, BonusBalance.Value);
        RealAfterBalance = RealBeforeBalance = new Currency(Currency, Balance.Value);
    }

    /// <inheritdoc />
    public override void InitCredit(decimal amount, decimal? bonus = null)
    {
        // There is no automatic split even when bonuses are active: amount is real money and
        // bonus, if given, is the bonus part.
        var realMoney = amount;
        var realBonusMoney = bonus ?? 0;

        Amount = new Currency(Currency, amount + realBonusMoney);
        RealBonusMoney = new Currency(Currency, realBonusMoney);
        RealMoney = new Currency(Currency, realMoney);

        RealBeforeBalance = RealAfterBalance;
        RealAfterBalance += RealMoney.Value;

        RealBeforeBonusBalance = RealAfterBonusBalance;
        RealAfterBonusBalance += RealBonusMoney.Value;
        TotalAfterBalance += Amount.Value;
    }

    /// <inheritdoc />
    public override void InitDebit(decimal amount, decimal? bonus = null)
    {
        var realMoney = amount;
        var realBonusMoney = bonus ?? 0;

        Amount = new Currency(Currency, amount + realBonusMoney);
        RealBonusMoney = new Currency(Currency, realBonusMoney);
        RealMoney = new Currency(Currency, realMoney);

        RealBeforeBalance = RealAfterBalance;
        // The available balance is not checked, so RealAfterBalance and RealAfterBonusBalance can
        // drop below zero.
        RealAfterBalance -= RealMoney.Value;

        RealBeforeBonusBalance = RealAfterBonusBalance;
        RealAfterBonusBalance -= RealBonusMoney.Value;
        TotalAfterBalance -= Amount.Value;
    }
}
