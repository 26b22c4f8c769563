/*
 * Holds a user's balance state in one currency: raw debit, credit, fee and bet totals, bonus
 * amounts wrapped in Currency values, and lock state. Subclasses supply the bonus balance and the
 * Init, InitDebit and InitCredit steps, while GetBalance here derives the real-money balance from
 * the raw totals. The constructor that takes totals fills the inputs GetBalance reads, and
 * Currency must be set before GetBalance runs because it is passed on with the null-forgiving
 * operator.
 */
using Tjt.Models;
using Peldevio.Gambling.Enums;

using System.Text.Json.Serialization;

namespace Peldevio.Gambling.Models;

/// <summary>
/// As a record, equality compares every backing field, including the JSON-ignored ones.
/// </summary>
public abstract record BaseUserBalance
{
    private int digits;
    private string? currency;
    private string? country;
    private UserStatus status;
    private Currency? amount;
    private Currency? realMoney;
    private Currency? realBonusMoney;
    private Currency? realAfterBalance;
    private Currency? realBeforeBalance;
    private Currency? realAfterBonusBalance;
    private Currency? realBeforeBonusBalance;
    private Currency? totalInitialBalance;
    private Currency? totalAfterBalance;
    private Currency? balance;
    private Currency? bonusBalance;
    private decimal deposits;
    private decimal withdraws;
    private decimal debitTransaction;
    private decimal creditTransaction;
    private decimal feeTransaction;
    private decimal debitBets;
    private decimal creditBets;
    private Currency? bonusMoneyBet;
    private Currency? bonusMoneyPayout;
    private decimal bonusRealAmountValue;
    private bool locked;
    private Currency? lockedBalance;

    /// <summary>
    /// Digits starts at 2 here, and the other constructor chains to this one, so it also gets 2.
    /// </summary>
    public BaseUserBalance()
    {
        Digits = 2;
    }

    /// <summary>
    /// Fills the raw totals GetBalance reads and wraps the bonus bet and payout in Currency values
    /// with the same currency code; Deposits, Withdraws and the Real and Total values stay unset.
    /// </summary>
    public BaseUserBalance(string currency, decimal debitBets, decimal creditBets,
        decimal debitTransactions, decimal creditTransactions, decimal feeTransactions,
        decimal bonusMoneyBet, decimal bonusMoneyPayout, decimal bonusRealAmount)
        : this()
    {
        Currency = currency;
        DebitBets = debitBets;
        CreditBets = creditBets;
        DebitTransaction = debitTransactions;
        CreditTransaction = creditTransactions;
        FeeTransaction = feeTransactions;
        BonusMoneyBet = new Currency(currency, bonusMoneyBet);
        BonusMoneyPayout = new Currency(currency, bonusMoneyPayout);
        BonusRealAmountValue = bonusRealAmount;
    }

    public abstract Currency GetBonusBalance();

    public int Digits
    {
        get => digits;
        set => digits = value;
    }

    public string? Currency
    {
        get => currency;
        set => currency = value;
    }

    public string? Country
    {
        get => country;
        set => country = value;
    }

    public UserStatus Status
    {
        get => status;
        set => status = value;
    }

    /// <summary>
    /// From here on, properties marked JsonIgnore are working values; only Digits, Currency,
    /// Country, Status, TotalInitialBalance, Balance, BonusBalance, BonusMoneyBet,
    /// BonusMoneyPayout, Locked and LockedBalance are serialized.
    /// </summary>
    [JsonIgnore]
    public Currency? Amount
    {
        get => amount;
        set => amount = value;
    }

    [JsonIgnore]
    public Currency? RealMoney
    {
        get => realMoney;
        set => realMoney = value;
    }

    [JsonIgnore]
    public Currency? RealBonusMoney
    {
        get => realBonusMoney;
        set => realBonusMoney = value;
    }

    [JsonIgnore]
    public Currency? RealAfterBalance
    {
        get => realAfterBalance;
        set => realAfterBalance = value;
    }

    [JsonIgnore]
    public Currency? RealBeforeBalance
    {
        get => realBeforeBalance;
        set => realBeforeBalance = value;
    }

    [JsonIgnore]
    public Currency? RealAfterBonusBalance
    {
        get => realAfterBonusBalance;
        set => realAfterBonusBalance = value;
    }

    [JsonIgnore]
    public Currency? RealBeforeBonusBalance
    {
        get => realBeforeBonusBalance;
        set => realBeforeBonusBalance = value;
    }

    public Currency? TotalInitialBalance
    {
        get => totalInitialBalance;
        set => totalInitialBalance = value;
    }

    [JsonIgnore]
    public Currency? TotalAfterBalance
    {
        get => totalAfterBalance;
        set => totalAfterBalance = value;
    }

    public Currency? Balance
    {
        get => balance;
        set => balance = value;
    }

    public Currency? BonusBalance
    {
        get => bonusBalance;
        set => bonusBalance = value;
    }

    [JsonIgnore]
    public decimal Deposits
    {
        get => deposits;
        set => deposits = value;
    }

    [JsonIgnore]
    public decimal Withdraws
    {
        get => withdraws;
        set => withdraws = value;
    }

    [JsonIgnore]
    public decimal DebitTransaction
    {
        get => debitTransaction;
        set => debitTransaction = value;
    }

    [JsonIgnore]
    public decimal CreditTransaction
    {
        get => creditTransaction;
        set => creditTransaction = value;
    }

    [JsonIgnore]
    public decimal FeeTransaction
    {
        get => feeTransaction;
        set => feeTransaction = value;
    }

    [JsonIgnore]
    public decimal DebitBets
    {
        get => debitBets;
        set => debitBets = value;
    }

    [JsonIgnore]
    public decimal CreditBets
    {
        get => creditBets;
        set => creditBets = value;
    }

    public Currency? BonusMoneyBet
    {
        get => bonusMoneyBet;
        set => bonusMoneyBet = value;
    }

    public Currency? BonusMoneyPayout
    {
        get => bonusMoneyPayout;
        set => bonusMoneyPayout = value;
    }

    [JsonIgnore]
    public decimal BonusRealAmountValue
    {
        get => bonusRealAmountValue;
        set => bonusRealAmountValue = value;
    }

    public bool Locked
    {
        get => locked;
        set => locked = value;
    }

    public Currency? LockedBalance
    {
        get => lockedBalance;
        set => lockedBalance = value;
    }

    /// <summary>
    /// Adds debits, debit bets, the bonus real amount and fees, then subtracts credits and credit
    /// bets; Deposits and Withdraws take no part. Example: debit 100, debit bets 20, bonus real 5,
    /// fee 0, credit 30, credit bets 10 gives 85.
    /// </summary>
    public virtual Currency GetBalance()
    {
        var bal = DebitTransaction + DebitBets + BonusRealAmountValue + FeeTransaction - (CreditTransaction + CreditBets);
        // When locked, the computed sum is stored in LockedBalance as a side effect and zero is
        // returned, so LockedBalance holds this sum only after a call made with Locked set.
        if (Locked)
        {
            LockedBalance = new Currency(Currency!, bal);
            return new Currency(Currency!, 0);
        }

        return new Currency(Currency!, bal);
    }

    public abstract void InitDebit(decimal amount, decimal? bonus = null);
    public abstract void InitCredit(decimal amount, decimal? bonus = null);

    public abstract void Init(bool zeroIfNegative = false);
}
