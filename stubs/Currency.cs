// Stand-in for Tjt.Models.Currency, an outside library that no registry here serves:
// only the members this library calls, written from its callers.
namespace Tjt.Models;

public record Currency
{
    public Currency()
    {
    }

    public Currency(string? code, decimal value, int digits = 2)
    {
        Code = code;
        Value = value;
        Digits = digits;
    }

    public string? Code { get; init; }
    public decimal Value { get; init; }
    public int Digits { get; init; } = 2;
    public virtual decimal Ratio => 1;

    public static Currency operator +(Currency currency, decimal value) => currency with { Value = currency.Value + value };
    public static Currency operator -(Currency currency, decimal value) => currency with { Value = currency.Value - value };
    public static Currency operator *(Currency currency, decimal value) => currency with { Value = currency.Value * value };

    public decimal ValueWithPrecision() => ValueWithPrecision(Digits);

    public decimal ValueWithPrecision(int digits) => Math.Round(Value, digits, MidpointRounding.AwayFromZero);

    public Currency EnsureNoNegative() => Value < 0 ? this with { Value = 0 } : this;

    public static long ValueInMinorUnits(decimal amount, int digits) =>
        (long)Math.Round(amount * (decimal)Math.Pow(10, digits), MidpointRounding.AwayFromZero);
}
