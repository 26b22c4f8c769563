/*
 * Describes a partner's balance items grouped under its id and name, and a per-user balance row
 * that extends the shared balance item with account, email confirmation, status and exchange-rate
 * details.
 */
using Peldevio.Gambling.Enums;

namespace Peldevio.Gambling.Reports.Dtos;

public class PartnerBalanceDto
{
    public int PartnerId { get; set; }
    public string PartnerName { get; set; } = default!;

    /// <summary>
    /// Starts as an empty list, so items can be added without a null check.
    /// </summary>
    public IList<BalanceItemDto> Balances { get; set; } = new List<BalanceItemDto>();
}

public class PartnerUserBalanceDto : BalanceItemDto
{
    public DateTime CreationTime { get; set; }
    public int UserId { get; set; }
    public Guid LocalId { get; set; }
    public string UserName { get; set; } = default!;
    public string Email { get; set; } = default!;
    public bool EmailConfirmed { get; set; }
    public string PartnerName { get; set; } = default!;
    public UserStatus Status { get; set; }
    public string? ExchangeCurrency { get; set; }
    public decimal ExchangeRate { get; set; }
}
