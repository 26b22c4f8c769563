/*
 * Declares a trigger base type and two derived kinds, registered for polymorphic System.Text.Json
 * serialization where each type's own name is written as its discriminator.
 */
namespace Peldevio.Gambling.Models;

using System.Text.Json.Serialization;

[
    JsonDerivedType(typeof(TriggerType), typeDiscriminator: nameof(TriggerType)),
    JsonDerivedType(typeof(DepositTriggerType), typeDiscriminator: nameof(DepositTriggerType)),
    JsonDerivedType(typeof(FreebetTriggerType), typeDiscriminator: nameof(FreebetTriggerType))
]
public class TriggerType
{
}

public class DepositTriggerType : TriggerType
{
}

public class FreebetTriggerType : TriggerType
{
}
