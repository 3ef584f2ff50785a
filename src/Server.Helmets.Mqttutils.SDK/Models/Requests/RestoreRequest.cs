/*
 * Restore input: a date marked Required, plus a TestOnly flag.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Server.Helmets.Mqttutils.SDK.Models.Requests;

public class RestoreRequest
{
    [Required]
    public DateTimeOffset Date { get; set; }

    public bool TestOnly { get; set; }
}
