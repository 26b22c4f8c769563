/*
 * Extends Currency with source and target rates: ExchangeAmount converts Value into ExchangeCode,
 * and ToCurrency returns that converted amount as a plain Currency.
 */
using Tjt.Models;

namespace Peldevio.Gambling.Models;

public record ExchangeCurrency : Currency
{
    public ExchangeCurrency()
    {
    }

    public ExchangeCurrency(string code, decimal value) : base(code, value)
    {
        SourceRate = 1;
        TargetRate = 1;
    }

    public decimal SourceRate { get; set; }
    public decimal TargetRate { get; set; }
    /// <summary>
    /// For example, Value 10 with SourceRate 2 and TargetRate 5 gives Ratio 2.5 and ExchangeAmount
    /// 25.
    /// </summary>
    public override decimal Ratio => TargetRate / SourceRate;
    public decimal ExchangeAmount => Value * Ratio;
    public string? ExchangeCode { get; set; }

    public Currency ToCurrency()
    {
        return new Currency(ExchangeCode!, ExchangeAmount);
    }
}
