/*
 * Holds a route prefix and version string, both null until set.
 */
namespace Server.Helmets.Mqttutils.SDK.Models;

public class SdkSettings
{
    public string RoutePrefix { get; set; } = null!;
    public string Version { get; set; } = null!;
}
