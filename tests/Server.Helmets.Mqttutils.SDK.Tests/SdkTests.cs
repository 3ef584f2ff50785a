/*
 * Checks the DataCompare validation attribute and the JSON shape of the restore contract. Two
 * small models drive the attribute: Window compares nullable timestamps both ways, and Counted
 * places it on an int to reach the unknown-type message. Errors runs full validation and returns
 * just the messages, and the last test pins the camelCase request and response wire format.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using Server.Helmets.Mqttutils.SDK.Enums;
using Server.Helmets.Mqttutils.SDK.Models.Requests;
using Server.Helmets.Mqttutils.SDK.Models.Responses;
using Server.Helmets.Mqttutils.SDK.Models.Validations;
using Xunit;

namespace Server.Helmets.Mqttutils.SDK.Tests;

public class SdkTests
{
    class Window
    {
        [DataCompare(nameof(To), ValueComparison.IsLessThan, ErrorMessage = "From must be before To")]
        public DateTimeOffset? From { get; set; }
        [DataCompare(nameof(From), ValueComparison.IsGreaterThan, ErrorMessage = "To must be after From")]
        public DateTimeOffset? To { get; set; }
    }

    class Counted
    {
        [DataCompare(nameof(From), ValueComparison.IsLessThan)]
        public int Count { get; set; }
        public DateTimeOffset From { get; set; }
    }

    static readonly DateTimeOffset Day = new(2026, 12, 1, 0, 0, 0, TimeSpan.Zero);

    static IEnumerable<string?> Errors(object model)
    {
        var results = new List<ValidationResult>();
        // True is needed so the property attributes run, and the bool result is ignored because
        // only the messages matter.
        Validator.TryValidateObject(model, new ValidationContext(model), results, true);
        return results.Select(r => r.ErrorMessage);
    }

    [Fact]
    public void Window_IsValidOnlyWhenFromIsBeforeTo()
    {
        Assert.Empty(Errors(new Window { From = Day, To = Day.AddHours(1) }));
        // an equal From and To is not "before" either
        Assert.Equal(["From must be before To", "To must be after From"], Errors(new Window { From = Day, To = Day }));
    }

    [Fact]
    public void NullValueOrNullComparedProperty_Passes() => Assert.Empty(Errors(new Window { To = Day }));

    [Fact]
    public void NotADateTimeOffset_GivesUnknownValueType() =>
        Assert.Equal(["Unknown value type"], Errors(new Counted { Count = 5, From = Day }));

    [Fact]
    public void RestoreContract_MatchesServerJson()
    {
        var web = new JsonSerializerOptions(JsonSerializerDefaults.Web);
        Assert.Equal("""{"date":"2026-12-01T00:00:00+00:00","testOnly":true}""",
            JsonSerializer.Serialize(new RestoreRequest { Date = Day, TestOnly = true }, web));
        // Status arrives as the number 3 and the dates in short UTC form, and these must still map
        // to the enum member and full timestamps.
        var r = JsonSerializer.Deserialize<RestoreResponse>("""
            {"status":3,"from":"2026-12-01T00:00Z","to":"2026-12-02T00:00Z","testOnly":true,"countFiles":2,"countMessages":40,"errorMessage":"none"}
            """, web)!;
        Assert.Equal((RestoreStatus.NofFound, Day, Day.AddDays(1), true, 2, 40, "none"),
            (r.Status, r.From, r.To, r.TestOnly, r.CountFiles, r.CountMessages, r.ErrorMessage));
    }
}
