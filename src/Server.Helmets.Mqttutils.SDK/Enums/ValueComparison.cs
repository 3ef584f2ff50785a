/*
 * Picks the ordering DataCompareAttribute demands between the annotated and compared properties.
 */
namespace Server.Helmets.Mqttutils.SDK.Enums;
public enum ValueComparison
{
    IsLessThan,
    IsGreaterThan
}
