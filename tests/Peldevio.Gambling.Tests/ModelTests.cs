/*
 * Checks smaller models one at a time: exchange arithmetic, dates from day, month and year parts,
 * polymorphic trigger JSON, computed report profits, fixed setting names and record round trips.
 */
using System.Text.Json;
using Peldevio.Gambling.Models;
using Peldevio.Gambling.Reports.Dtos;
using Peldevio.Gambling.Settings;
using Tjt.Models;

namespace Peldevio.Gambling.Tests;

public class ModelTests
{
    [Fact]
    public void ExchangeCurrency_ConvertsBySourceAndTargetRates()
    {
        var money = new ExchangeCurrency("USD", 100) { SourceRate = 2, TargetRate = 3, ExchangeCode = "EUR" };

        // 150 is 100 divided by the source rate 2 and multiplied by the target rate 3, and
        // ToCurrency is compared by value with an EUR currency of 150.
        Assert.Equal(150, money.ExchangeAmount);
        Assert.Equal(new Currency("EUR", 150), money.ToCurrency());
    }

    [Fact]
    public void DateTimeNumber_ToDate()
    {
        Assert.Equal(new DateTime(2024, 2, 29), new DateTimeNumber(29, 2, 2024).ToDate());
        // 29 February 2023 does not exist, so ToDate is expected to give null.
        Assert.Null(new DateTimeNumber(29, 2, 2023).ToDate());
    }

    [Theory]
    [InlineData(typeof(DepositTriggerType))]
    [InlineData(typeof(FreebetTriggerType))]
    public void BonusCondition_TriggerKeepsItsTypeThroughJson(Type trigger)
    {
        var condition = new BonusCondition { Trigger = (TriggerType)Activator.CreateInstance(trigger)! };

        // Deserializing into the base TriggerType must restore the concrete type, which
        // System.Text.Json does only when the type is written into the JSON.
        var back = JsonSerializer.Deserialize<BonusCondition>(JsonSerializer.Serialize(condition))!;

        Assert.IsType(trigger, back.Trigger);
    }

    [Fact]
    public void ReportDtos_ProfitsComputedButNotSerialized()
    {
        var item = new ProfitBalanceItemDto { DepositAmount = 500, WithdrawAmount = 200, BetAmount = 300, WonAmount = 150, BonusAmount = 20 };
        // 300 is 500 deposited − 200 withdrawn, and 130 is 300 bet − 150 won − 20 bonus, the same
        // on BalanceItemDto.
        Assert.Equal(300, item.FinancialProfit);
        Assert.Equal(130, item.GamingProfit);
        Assert.Equal(130, new BalanceItemDto { BetAmount = 300, WonAmount = 150, BonusAmount = 20 }.GamingProfit);

        var json = JsonSerializer.Serialize(new ProfitReportDto { Balances = { item } });

        // No property name ending in Profit may appear, while stored amounts keep their names and
        // values.
        Assert.DoesNotContain("Profit\"", json);
        Assert.Contains("\"DepositAmount\":500", json);
    }

    [Fact]
    public void GoogleSettings_AnalyticsNames()
    {
        Assert.Equal("GoogleAnalyticsEnabled", GoogleSettings.Analytics.Enabled);
        Assert.Equal("GoogleAnalyticsTrackingId", GoogleSettings.Analytics.TrackingId);
    }

    [Fact]
    public void CustomerRecords_RoundTripThroughJson()
    {
        var bonus = new CustomerBonus
        {
            Currency = "EUR", BonusMoney = new("EUR", 30), LeftWager = new("EUR", 140.5m), Wagered = new("EUR", 60), WageredPercent = 30
        };
        var balance = new CustomerBalance
        {
            Currency = "EUR", TotalMoney = new("EUR", 280), TotalRealMoney = new("EUR", 150), TotalBonusMoney = new("EUR", 30),
            LockedMoney = new("EUR", 100), Locked = true, ActiveBonuses = { bonus }
        };
        var commision = new CommisionDto { Ngr = [new("EUR", 12.34m, 3), new("USD", -5)], TargetCurrency = "EUR", TargetAmount = 7, PaidAmount = 2, Percent = 25 };

        var balanceBack = JsonSerializer.Deserialize<CustomerBalance>(JsonSerializer.Serialize(balance))!;
        var commisionBack = JsonSerializer.Deserialize<CommisionDto>(JsonSerializer.Serialize(commision))!;

        // Record equality compares the bonus list by reference, so the original list is put back
        // before comparing and the single bonus is checked by itself.
        Assert.Equal(balance, balanceBack with { ActiveBonuses = balance.ActiveBonuses });
        Assert.Equal(bonus, Assert.Single(balanceBack.ActiveBonuses));
        // The Ngr items are compared one by one, including the 3 digits and the negative amount.
        Assert.Equal(commision.Ngr, commisionBack.Ngr);
        Assert.Equal((7m, 2m, 25, "EUR"), (commisionBack.TargetAmount, commisionBack.PaidAmount, commisionBack.Percent, commisionBack.TargetCurrency));
    }
}
