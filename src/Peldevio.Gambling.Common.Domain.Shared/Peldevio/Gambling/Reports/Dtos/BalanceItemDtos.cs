/*
 * Defines report DTOs for balance figures in one currency: deposits, withdrawals, fees, wins, bets
 * and bonuses, each as a period amount and a total, with derived profit values kept out of JSON.
 * Partner and profit reports group these items in lists, and the profit item adds pending bets.
 */
namespace Peldevio.Gambling.Reports.Dtos;

using System.Text.Json.Serialization;

public class BalanceItemDto : IHaveIp
{
    public string Currency { get; set; } = default!;

    public decimal DepositAmount { get; set; }
    public decimal WithdrawAmount { get; set; }
    public decimal FeeAmount { get; set; }
    public decimal WonAmount { get; set; }
    public decimal BetAmount { get; set; }
    public decimal BonusAmount { get; set; }

    public decimal DepositTotalAmount { get; set; }
    public decimal WithdrawTotalAmount { get; set; }
    public decimal FeeTotalAmount { get; set; }
    public decimal WonTotalAmount { get; set; }
    public decimal BetTotalAmount { get; set; }
    public decimal BonusTotalAmount { get; set; }

    [JsonIgnore]
    public decimal FinancialProfit => DepositAmount - WithdrawAmount;
    [JsonIgnore]
    public virtual decimal GamingProfit => BetAmount - (WonAmount + BonusAmount);

    public virtual decimal BonusBalance { get; set; }
    public virtual decimal Balance { get; set; }
    public virtual bool Locked { get; set; }
    public string? IpAddress { get; set; }
    public string? IpFlag { get; set; }
}

public class PartnerBalanceListDto
{
    /// <summary>
    /// Has no initializer, so it stays null until assigned.
    /// </summary>
    public IList<PartnerBalanceDto> Balances { get; set; }
}

public class ProfitReportDto
{
    public int LoginCount { get; set; }
    public int RegiterCount { get; set; }
    public int CustomerBetsCount { get; set; }
    public int CustomerDespositsCount { get; set; }

    /// <summary>
    /// Starts as an empty list, unlike PartnerBalanceListDto.Balances.
    /// </summary>
    public IList<ProfitBalanceItemDto> Balances { get; set; } = new List<ProfitBalanceItemDto>();
}

public class ProfitBalanceItemDto :  BalanceItemDto
{
    public decimal PendingBets { get; set; }

    [JsonIgnore]
    public override decimal GamingProfit => base.GamingProfit;
}
