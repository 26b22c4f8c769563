/*
 * Checks UserBalance and GameUserBalance against hand-worked figures. Each test calls Init before
 * InitDebit or InitCredit, then reads the before, after and total values. Successive calls add up
 * in the after balances, while RealMoney and RealBonusMoney show only the latest call's split.
 */
using Peldevio.Gambling.Enums;
using Peldevio.Gambling.Models;

namespace Peldevio.Gambling.Tests;

public class BalanceTests
{
    static BonusView Bonus(decimal amount, decimal bet = 0, decimal payout = 0) =>
        new() { Id = 1, Status = PostingStatus.Posted, BonusAmountValue = amount, BonusMoneyBet = bet, BonusMoneyPayout = payout };

    static UserBalance User(decimal deposited, decimal withdrawn, params BonusView[] bonuses)
    {
        var list = new BonusListView();
        list.AddRange(bonuses);
        return new UserBalance("casino", "EUR", 0, 0, deposited, withdrawn, 0, 10, 30, 0, list);
    }

    [Fact]
    public void UserBalance_InitLocksDepositsUnderActiveBonus_ThenDebitAndCreditMoveBalances()
    {
        var user = User(300, 50, Bonus(50) with { LockInitial = true, InitialAmount = 100 });

        user.Init();

        // The expected total 280 is the balance 150, bonus 30 and locked 100 added together, and
        // 150 is 300 deposited less 50 withdrawn less 100 locked.
        Assert.Equal(150, user.Balance!.Value);
        Assert.Equal(30, user.BonusBalance!.Value);
        Assert.Equal(100, user.LockedMoney.Value);
        Assert.Equal(280, user.TotalInitialBalance!.Value);

        user.InitDebit(20);
        user.InitCredit(5, bonus: 2);

        // 130 is 150 less the debit of 20, and 135 adds the credit of 5. The bonus part 2 lifts 30
        // to 32, and 267 is 135 + 32 + 100.
        Assert.Equal(135, user.RealAfterBalance!.Value);
        Assert.Equal(130, user.RealBeforeBalance!.Value);
        Assert.Equal(32, user.RealAfterBonusBalance!.Value);
        Assert.Equal(267, user.TotalAfterBalance!.Value);
    }

    [Fact]
    public void UserBalance_BalanceBelowLockedDeposits_IsAllLocked()
    {
        var user = User(80, 0, Bonus(50) with { LockInitial = true, InitialAmount = 100 });

        user.Init();

        // Only 80 is deposited, so the 100 the bonus locks is expected to shrink to 80, leaving no
        // free balance.
        Assert.Equal(0, user.Balance!.Value);
        Assert.Equal(80, user.LockedMoney.Value);
    }

    [Fact]
    public void UserBalance_NegativeOrLockedBalance()
    {
        var negative = User(0, 50);
        negative.Init(zeroIfNegative: true);
        Assert.Equal(0, negative.Balance!.Value);
        Assert.Equal(0, negative.BonusBalance!.Value);

        var locked = User(70, 0) with { Locked = true };
        locked.Init();
        Assert.Equal(0, locked.Balance!.Value);
        Assert.Equal(70, locked.LockedBalance!.Value);
    }

    static GameUserBalance Game(BonusView bonus)
    {
        var game = new GameUserBalance("EUR", 0, 0, 100, 0, 0, 0, 0, 0, bonus);
        game.Init();
        return game;
    }

    [Fact]
    public void GameUserBalance_StakeTakesBonusMoneyFirst_WinSplitsByPayoutRatio()
    {
        var game = Game(Bonus(50, payout: 20) with { CurrentBonusMoneyPayoutValue = 30, CurrentRealMoneyPayoutValue = 10 });
        Assert.Equal(130, game.TotalInitialBalance!.Value);

        game.InitDebit(20);
        Assert.Equal((0m, 20m), (game.RealMoney!.Value, game.RealBonusMoney!.Value));

        // The first stake left 10 of bonus money, so 25 takes those 10 and 15 real, leaving 85
        // real and no bonus.
        game.InitDebit(25);
        Assert.Equal((15m, 10m), (game.RealMoney!.Value, game.RealBonusMoney!.Value));
        Assert.Equal((85m, 0m), (game.RealAfterBalance!.Value, game.RealAfterBonusBalance!.Value));

        // The win splits 30 to 10 by the current payouts, 7.5 to bonus and 2.5 to real, and 85 +
        // 2.5 + 7.5 = 95.
        game.InitCredit(10);
        Assert.Equal((2.5m, 7.5m), (game.RealMoney!.Value, game.RealBonusMoney!.Value));
        Assert.Equal(95, game.TotalAfterBalance!.Value);
    }

    [Fact]
    public void GameUserBalance_WinWithoutPayoutOrWithExplicitBonusPart()
    {
        var game = Game(Bonus(50));

        game.InitCredit(10);
        Assert.Equal((0m, 10m), (game.RealMoney!.Value, game.RealBonusMoney!.Value));

        // Without current payouts a win goes wholly to bonus, and an explicit bonus of 4 is added
        // beside the amount, so 110 = 100 + 10 and 64 = 50 + 10 + 4.
        game.InitCredit(10, bonus: 4);
        Assert.Equal((10m, 4m), (game.RealMoney!.Value, game.RealBonusMoney!.Value));
        Assert.Equal((110m, 64m), (game.RealAfterBalance!.Value, game.RealAfterBonusBalance!.Value));
    }
}
