/*
 * Describes the conditions attached to a bonus: its trigger, an optional period, required
 * weekdays, per-currency amount ranges with a bonus percent, and flags for zero balance, days off,
 * pending bets and pending withdrawals.
 */
using Peldevio.Gambling.Enums;

namespace Peldevio.Gambling.Models;

public class BonusCondition
{
    public TriggerType Trigger { get; set; }

    public int? CalculationPeriod { get; set; }

    public int[]? RequiredDaysOfWeek { get; set; }

    public List<BonusRange>? Ranges { get; set; }

    public bool RequiredZeroBalance { get; set; }

    public int? RequiredDaysOff { get; set; }

    public bool DaysOffNoWithdraw { get; set; }

    public bool NoPendingBets { get; set; }

    public bool NoPendingWithdraw { get; set; }
}

public class BonusRange
{
    public string? Currency { get; set; }

    public decimal MinValue { get; set; }

    public decimal MaxValue { get; set; }

    public double BonusPercent { get; set; }
}
