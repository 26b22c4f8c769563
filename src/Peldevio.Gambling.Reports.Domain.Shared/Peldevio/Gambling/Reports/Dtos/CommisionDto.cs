/*
 * Carries commission data: NGR amounts as Currency values, a target currency and amount, the paid
 * amount and a whole-number percent.
 */
namespace Peldevio.Gambling.Reports.Dtos;

using Tjt.Models;

public class CommisionDto
{
    public List<Currency>? Ngr { get; set; }
    public string? TargetCurrency { get; set; }
    public decimal TargetAmount { get; set; }
    public decimal PaidAmount { get; set; }
    public int Percent { get; set; }
}
