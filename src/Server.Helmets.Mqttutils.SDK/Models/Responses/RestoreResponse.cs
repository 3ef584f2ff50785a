/*
 * Restore result: a status, a From–To range, the TestOnly flag, counts of files and messages, and
 * an error text.
 */
using System;
using Server.Helmets.Mqttutils.SDK.Enums;

namespace Server.Helmets.Mqttutils.SDK.Models.Responses;

public class RestoreResponse
{
    public RestoreStatus Status { get; set; }
    public DateTimeOffset From { get; set; }
    public DateTimeOffset To { get; set; }
    public bool TestOnly { get; set; }
    public int CountFiles { get; set; } = 0;
    public int CountMessages { get; set; } = 0;
    /// <summary>
    /// Holds null until assigned; null! only silences the nullable warning.
    /// </summary>
    public string ErrorMessage { get; set; } = null!;

}
