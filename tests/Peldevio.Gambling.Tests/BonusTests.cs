/*
 * Checks the balance and wagering figures that BonusView derives, and the activity rule and totals
 * of BonusListView. Each check uses fixed inputs from the Bonus helper, which varies only wagering
 * and payout.
 */
using Peldevio.Gambling.Enums;
using Peldevio.Gambling.Models;

namespace Peldevio.Gambling.Tests;

public class BonusTests
{
    static BonusView Bonus(decimal wagering, decimal payout) =>
        new() { Id = 1, BonusAmountValue = 100, BonusMoneyBet = 10, BonusMoneyPayout = payout, WageringAmount = wagering };

    [Fact]
    public void BonusView_BalanceAndWageringProgress()
    {
        var bonus = Bonus(200, 60);

        // 50 fits 100 + 10 bet − 60 payout, 140 is 200 − 60 left to wager, and 60 of 200 is 30
        // percent.
        Assert.Equal(50, bonus.BonusBalance.Value);
        Assert.Equal(140, bonus.LeftToWager.Value);
        Assert.Equal(30, bonus.WageredPercent);
    }

    [Fact]
    public void BonusView_OverWageredNothingToWagerAndInactive()
    {
        var over = Bonus(200, 250);
        // A payout above the wagering amount is expected to clamp what is left at 0 and the
        // percent at 100.
        Assert.Equal((0m, 100m), (over.LeftToWager.Value, over.WageredPercent));

        // Zero wagering is expected to give 0 percent, and a bonus without an Id counts no
        // balance.
        Assert.Equal(0, Bonus(0, 60).WageredPercent);
        Assert.Equal(0, (Bonus(200, 60) with { Id = null }).BonusBalance.Value);
    }

    [Theory]
    [InlineData(1, PostingStatus.Posted, true)]
    [InlineData(1, PostingStatus.InProgress, true)]
    [InlineData(1, PostingStatus.Pending, false)]
    [InlineData(null, PostingStatus.Posted, false)]
    public void BonusListView_IsActiveOnlyWithActivePostedOrInProgressBonus(int? id, PostingStatus status, bool active)
    {
        Assert.Equal(active, new BonusListView { new() { Id = id, Status = status } }.IsActive);
    }

    [Fact]
    public void BonusListView_SumsAndLockedMoney()
    {
        var list = new BonusListView
        {
            Bonus(200, 60) with { LockInitial = true, InitialAmount = 100 },
            Bonus(200, 30) with { InitialAmount = 40 }
        };

        Assert.Equal(200, list.BonusAmountValue);
        Assert.Equal(20, list.BonusMoneyBet);
        Assert.Equal(90, list.BonusMoneyPayout);
        Assert.Equal(130, list.BonusBalance);
        // The sums run over both bonuses, but only the one with LockInitial adds its InitialAmount
        // to the locked money.
        Assert.Equal(100, list.LockedMoney);
    }
}
