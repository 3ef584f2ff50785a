/*
 * Property validation attribute that compares the annotated DateTimeOffset with another property
 * of the same object, named in the constructor, and fails with ErrorMessage when the chosen
 * ordering does not hold.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Server.Helmets.Mqttutils.SDK.Enums;

namespace Server.Helmets.Mqttutils.SDK.Models.Validations;

// Custom validation attributes
[AttributeUsage(AttributeTargets.Property)]
public class DataCompareAttribute : ValidationAttribute
{
    private string CompareToFieldName { get; set; }
    private ValueComparison ComparisonOperator { get; set; }

    public DataCompareAttribute(string compareToFieldName,ValueComparison comparisonOperator)
    {
        this.CompareToFieldName = compareToFieldName;
        this.ComparisonOperator = comparisonOperator;
    }

    protected override ValidationResult IsValid(object? value1, ValidationContext validationContext)
    {
        // A null value passes, since only ordering is checked.
        if (value1 == null) return ValidationResult.Success;

        // Reads the other property by name through reflection; an unknown name gives null and so
        // passes.
        object? value2 = validationContext.ObjectType.GetProperty(CompareToFieldName)?.GetValue(validationContext.ObjectInstance, null);

        if (value2 == null) return ValidationResult.Success;

        // Values of any other type skip the comparison and fail below.
        if (value1.GetType() == typeof(DateTimeOffset))
        {
            DateTimeOffset dt1 = (DateTimeOffset)value1;
            // The other property must also hold a DateTimeOffset, or this cast throws.
            DateTimeOffset dt2 = (DateTimeOffset)value2;

            switch (this.ComparisonOperator)
            {
                // Both comparisons are strict and use the UTC instant: 10:00+02:00 against
                // 08:00+00:00 is equal and fails either way.
                case ValueComparison.IsLessThan:
                    if (dt1 < dt2)return ValidationResult.Success;
                    else return new ValidationResult(ErrorMessage);
                case ValueComparison.IsGreaterThan:
                    if (dt1 > dt2) return ValidationResult.Success;
                    return new ValidationResult(ErrorMessage);
                default:
                    break;
            }

        }

        return new ValidationResult("Unknown value type");

    }
}
