using System;
using System.Reflection;
using CFFeatureMath;
using Xunit;
using static FormDriver;

public class MathTests
{
    [Theory]
    [InlineData("0.1", 10, 3, 10, "0.0022002200")]
    [InlineData("0.5", 10, 2, 10, "0.1")]
    [InlineData("000", 10, 2, 10, "0")]
    [InlineData("z", 36, 10, 0, "35")]
    [InlineData("007", 8, 8, 0, "007")]
    public void ConvertsIntegralAndFractionalDigits(string src, int srcBase, int destBase, int precision, string result)
    {
        Assert.Equal(result, BaseConvertor.Convert(src, srcBase, destBase, precision));
    }

    [Theory]
    [InlineData("1", 10, 37, 10, "invalidDestBase")]
    [InlineData("1", 1, 10, 10, "invalidSrcBase")]
    [InlineData("1", 10, 2, -1, "invalidDecimalPrecision")]
    [InlineData("12", 2, 10, 10, "invalidDigit")]
    [InlineData("1.2.3", 10, 2, 10, "invalidStructure")]
    public void RejectsBadBasesAndDigits(string src, int srcBase, int destBase, int precision, string message)
    {
        Assert.Equal(message, Assert.Throws<Exception>(() => BaseConvertor.Convert(src, srcBase, destBase, precision)).Message);
    }

    [Theory]
    [InlineData("1", "4", "0.25", "0")]
    [InlineData("7", "6", "1.1", "6")]
    public void FractionWithNonRecurringDigits(string numerator, string denominator, string nonRecurring, string recurring)
    {
        var form = new RecurringDecimalToFractionForm();
        Type(form, "tbNumerator", numerator);
        Type(form, "tbDenominator", denominator);
        Click(form, "btnFromFraction_Click");
        Assert.Equal(nonRecurring, Text(form, "tbNonrecurringPart"));
        Assert.Equal(recurring, Text(form, "tbRecurringPart"));
    }

    [Fact]
    public void PurelyRecurringDecimalKeepsItsWholePart()
    {
        var form = new RecurringDecimalToFractionForm();
        Type(form, "tbNumerator", "4");
        Type(form, "tbDenominator", "3");
        Click(form, "btnFromFraction_Click");
        Assert.Equal("1", Text(form, "tbNonrecurringPart"));
        Assert.Equal("3", Text(form, "tbRecurringPart"));
        Click(form, "btnToFraction_Click");
        Assert.Equal(new[] { "1", "1", "3" },
            new[] { Text(form, "tbIntegralPart"), Text(form, "tbNumerator"), Text(form, "tbDenominator") });
    }

    [Fact]
    public void DecimalPastTheTableIsOutOfRange()
    {
        // The form reports an OverflowException as out of range; the converter is internal.
        MethodInfo toFraction = typeof(RecurringDecimalToFractionForm).Assembly.GetType("CFFeatureMath.RecurringDecimalUtil")
            .GetMethod("RecurringDecimalToFraction", BindingFlags.NonPublic | BindingFlags.Static);
        var args = new object[] { "0.12345678901234567", "", null, null, null };
        Assert.Throws<OverflowException>(() => toFraction.Invoke(null, args));
    }

    [Fact]
    public void DecimalWithoutPeriodToFraction()
    {
        var form = new RecurringDecimalToFractionForm();
        Type(form, "tbNonrecurringPart", "2.25");
        Type(form, "tbRecurringPart", "");
        Click(form, "btnToFraction_Click");
        Assert.Equal(new[] { "2", "1", "4" },
            new[] { Text(form, "tbIntegralPart"), Text(form, "tbNumerator"), Text(form, "tbDenominator") });
    }
}
