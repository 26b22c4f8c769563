using Peldevio.Gambling.Enums;
using Peldevio.Gambling.Models;

// An account from its ledger totals: 300 deposited, 50 withdrawn, 10 won back to and 30 staked from bonus money,
// with a posted bonus of 50 that locks its initial deposit of 100.
var bonuses = new BonusListView
{
    new() { Id = 1, Status = PostingStatus.Posted, BonusAmountValue = 50, LockInitial = true, InitialAmount = 100 }
};
// Same figures as the first balance test: balance 150 is 300 deposited less 50 withdrawn and 100
// locked; total 280 is 150 + 30 bonus + 100 locked.
var user = new UserBalance("casino", "EUR", 0, 0, 300, 50, 0, 10, 30, 0, bonuses);
user.Init();
Console.WriteLine($"Account: balance {user.Balance!.Value}, bonus {user.BonusBalance!.Value}, locked {user.LockedMoney.Value}, total {user.TotalInitialBalance!.Value}");

user.InitDebit(20);
Console.WriteLine($"After a debit of 20: real {user.RealAfterBalance!.Value}, total {user.TotalAfterBalance!.Value}");
user.InitCredit(5);
Console.WriteLine($"After a credit of 5: real {user.RealAfterBalance.Value}, total {user.TotalAfterBalance.Value}");

// A game session with one bonus: 100 real money, 30 bonus money, paid out 3 to 1 in bonus money so far.
var bonus = new BonusView
{
    Id = 2, Status = PostingStatus.InProgress, BonusAmountValue = 50, BonusMoneyPayout = 20, WageringAmount = 200,
    CurrentBonusMoneyPayoutValue = 30, CurrentRealMoneyPayoutValue = 10
};
var game = new GameUserBalance("EUR", 0, 0, 100, 0, 0, 0, 0, 0, bonus);
game.Init();
Console.WriteLine($"Game: real {game.Balance!.Value}, bonus {game.BonusBalance!.Value}, wagered {bonus.WageredPercent}%");

// Bonus money is staked first, so 30 comes from bonus money and 10 from real money.
game.InitDebit(40);
Console.WriteLine($"Stake 40: {game.RealBonusMoney!.Value} from bonus, {game.RealMoney!.Value} from real money");
// The win splits in the 30:10 ratio of the current payouts, as in the game test: 7.5 to bonus
// money, 2.5 to real money.
game.InitCredit(10);
Console.WriteLine($"Win 10: {game.RealBonusMoney.Value} to bonus, {game.RealMoney.Value} to real money");
Console.WriteLine($"Game after: real {game.RealAfterBalance!.Value}, bonus {game.RealAfterBonusBalance!.Value}, total {game.TotalAfterBalance!.Value}");
