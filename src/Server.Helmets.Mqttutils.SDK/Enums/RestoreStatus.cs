/*
 * Outcome codes for a restore, carried in RestoreResponse.Status; zero is Unknown.
 */
namespace Server.Helmets.Mqttutils.SDK.Enums;

public enum RestoreStatus
{
    Unknown = 0,
    Success = 1,
    Failed = 2,
    NofFound=3
}
