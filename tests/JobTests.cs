using System.Windows.Forms;
using Xunit;
using static FormDriver;

/// <summary>
/// One test a job of shared/JOBS.md, each through the feature's own form.
/// </summary>
public class JobTests
{
    [Fact]
    public void ChemistryBalancingBalancesAnEquation()
    {
        var form = new EvviLio.ChemistryBalancingForm();
        Type(form, "tbChemistryEquation", "KMnO4+HCl=KCl+MnCl2+Cl2+H2O");
        Click(form, "btnBalance_Click");
        Assert.Equal("2KMnO4 + 16HCl = 2KCl + 2MnCl2 + 5Cl2 + 8H2O", Text(form, "rtbResult"));
    }

    [Fact]
    public void MolecularWeightByButtonOrEnterAndEscCloses()
    {
        var form = new EvviLio.MolecularWeightForm();
        form.Show();
        Type(form, "tbMaterial", "H2O");
        Click(form, "btnCalculate_Click");
        Assert.Equal("18.0152", Text(form, "tbMolecularWeight"));
        Control<CheckBox>(form, "cbIntegralMolecularWeight").Checked = true;
        Press(form, "tbMaterial_KeyDown", Keys.Return);
        Assert.Equal("18", Text(form, "tbMolecularWeight"));
        Press(form, "MolecularWeightForm_KeyDown", Keys.Escape);
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void BaseConverterConvertsBetweenBases()
    {
        var form = new CFFeatureMath.BaseConverterForm();
        Type(form, "tbSrc", "255");
        Type(form, "tbDestBase", "16");
        Click(form, "btnConvert_Click");
        Assert.Equal("FF", Text(form, "tbResult"));
    }

    [Fact]
    public void RecurringDecimalToFraction()
    {
        var form = new CFFeatureMath.RecurringDecimalToFractionForm();
        Type(form, "tbNonrecurringPart", "0.1");
        Type(form, "tbRecurringPart", "6");
        Click(form, "btnToFraction_Click");
        Assert.Equal(new[] { "0", "1", "6" },
            new[] { Text(form, "tbIntegralPart"), Text(form, "tbNumerator"), Text(form, "tbDenominator") });
    }

    [Fact]
    public void FractionToRecurringDecimal()
    {
        var form = new CFFeatureMath.RecurringDecimalToFractionForm();
        Type(form, "tbNumerator", "1");
        Type(form, "tbDenominator", "7");
        Click(form, "btnFromFraction_Click");
        Assert.Equal("0", Text(form, "tbNonrecurringPart"));
        Assert.Equal("142857", Text(form, "tbRecurringPart"));
    }

    [Fact]
    public void AmountInChineseCapitalsAndCloseButton()
    {
        var form = new CFFeatureSample.TestForm();
        form.Show();
        Type(form, "tbAmount", "1005.3");
        Click(form, "btnConvert_Click");
        Assert.Equal("壹仟零伍元叁角整", Text(form, "tbResult"));
        Click(form, "btnClose_Click");
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void RC5EncryptsAndDecryptsBack()
    {
        var form = new CryptoRC5.frmFrontEnd();
        Type(form, "txtInput", "abcdefgh");
        Click(form, "cmdEncrypt_Click");
        string crypted = Text(form, "txtOutput");
        Assert.Equal(8, crypted.Length);
        Assert.NotEqual("abcdefgh", crypted);
        // The user empties the plain text box first, else decrypting asks to clear it.
        Type(form, "txtInput", "");
        Click(form, "cmdDecrypt_Click");
        Assert.Equal("abcdefgh", Text(form, "txtInput"));
    }
}
