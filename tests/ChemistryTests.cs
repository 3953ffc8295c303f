using CFFeatureLib;
using PriroRen.Chemistry;
using Xunit;

public class ChemistryTests
{
    [Theory]
    [InlineData("H2+O2", "formatError")]
    [InlineData("H2+O2=H2O)", "formatError")]
    [InlineData("Fe[2x]=Fe", "formatError")]
    [InlineData("H2+=H2O", "formatError")]
    [InlineData("CuSO4.=CuSO4", "formatError")]
    [InlineData("0H2+O2=H2O", "coefficientCannotBeZero")]
    [InlineData("H0+O2=H2O", "coefficientCannotBeZero")]
    public void ParserRejectsMalformedEquations(string equation, string message)
    {
        Assert.Equal(message, Assert.Throws<CFFeatureException>(() => ChemistryEquationParser.ParseEquation(equation)).Message);
    }

    [Theory]
    [InlineData("MnO4[-]+H[+]+Fe[2+]=Mn[2+]+Fe[3+]+H2O", "MnO4[-] + 8H[+] + 5Fe[2+] = Mn[2+] + 5Fe[3+] + 4H2O")]
    [InlineData("Ca(OH)2+HCl=CaCl2+H2O", "Ca(OH)2 + 2HCl = CaCl2 + 2H2O")]
    public void BalancesIonsAndGroups(string equation, string balanced)
    {
        ChemistryEquation parsed = ChemistryEquationParser.ParseEquation(equation);
        parsed.SolveEquation();
        Assert.Equal(balanced, parsed.ToString());
    }

    [Fact]
    public void ReportsAnEquationThatCannotBalance()
    {
        ChemistryEquation parsed = ChemistryEquationParser.ParseEquation("H2=O2");
        Assert.Equal("cannotBalance", Assert.Throws<CFFeatureException>(() => parsed.SolveEquation()).Message);
    }

    [Fact]
    public void HydrateCountsItsWater()
    {
        ChemistryEquationItem item = new ChemistryEquationParser().Parse("CuSO4.5H2O");
        Assert.Equal("CuSO4.5H2O", item.ToString());
        Assert.Equal(249.6796, ChemistryConstant.GetAtomicMass(item, false), 4);
    }
}
