/*
 * Validates a from/to window taken from the first two arguments, and prints each message to
 * standard error and exits with 1 if from is not before to. Otherwise it writes a restore request
 * as JSON, reads a response from standard input and prints its summary.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using Server.Helmets.Mqttutils.SDK.Enums;
using Server.Helmets.Mqttutils.SDK.Models.Requests;
using Server.Helmets.Mqttutils.SDK.Models.Responses;
using Server.Helmets.Mqttutils.SDK.Models.Validations;

var window = new Window { From = DateTimeOffset.Parse(args[0]), To = DateTimeOffset.Parse(args[1]) };
var errors = new List<ValidationResult>();
// Passing true makes the validator run the DataCompare attributes, not just Required ones.
if (!Validator.TryValidateObject(window, new ValidationContext(window), errors, true))
{
    errors.ForEach(e => Console.Error.WriteLine(e.ErrorMessage));
    return 1;
}
var web = new JsonSerializerOptions(JsonSerializerDefaults.Web);
Console.WriteLine(JsonSerializer.Serialize(new RestoreRequest { Date = window.From, TestOnly = args.Contains("--test") }, web));
var r = JsonSerializer.Deserialize<RestoreResponse>(Console.In.ReadToEnd(), web)!;
Console.WriteLine($"{r.Status}: {r.CountFiles} files, {r.CountMessages} messages, {r.From:u} to {r.To:u} {r.ErrorMessage}");
return 0;

class Window
{
    [DataCompare(nameof(To), ValueComparison.IsLessThan, ErrorMessage = "from must be before to")]
    public DateTimeOffset From { get; set; }
    [DataCompare(nameof(From), ValueComparison.IsGreaterThan, ErrorMessage = "to must be after from")]
    public DateTimeOffset To { get; set; }
}
