/*
 * Pins the results of the string expression parser and of the additional-value formulas. The
 * parser keeps names added with AddValue and reads them inside expressions; AdditionalFormula
 * answers 0 until GameFormulaCtrl.OnInit has run.
 */
using GameFramework.GameFormula;
using MathParser;
using Xunit;

public class FormulaTests
{
    [Fact]
    public void ExpressionParserEvaluatesWithVariablesAndPrecedence()
    {
        var parser = new ExpressionParser();
        // lv then stands for 3, so lv*lv*2+1 = 3·3·2 + 1 = 19.
        parser.AddValue("lv", 3);
        Assert.Equal(14f, parser.GetResult("2*(3+4)"));
        // Left to right: (8 − 3) − 2 = 3, not 8 − (3 − 2) = 7.
        Assert.Equal(3f, parser.GetResult("8-3-2"));
        Assert.Equal(19f, parser.GetResult("lv*lv*2+1"));
        // A name never added yields 0 here.
        Assert.Equal(0f, parser.GetResult("unknown*5"));
        // Only the leftmost pair is reduced, not the same text inside "12*3".
        Assert.Equal(42f, parser.GetResult("2*3+12*3"));
        // A comma-decimal locale reads and writes the numbers as the formula has them.
        var culture = System.Globalization.CultureInfo.CurrentCulture;
        // de-DE uses a comma as its decimal separator; 0.5/2+1.5 gives 0.25 + 1.5 = 1.75 only when
        // each dot is read as a decimal point.
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try
        {
            Assert.Equal(3f, parser.GetResult("1.5*2"));
            Assert.Equal(1.75f, parser.GetResult("0.5/2+1.5"));
        }
        finally
        {
            // CurrentCulture is process-wide and is put back even when an assertion fails.
            System.Globalization.CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void AdditionalFormulasAnswerOnlyAfterInit()
    {
        // Before OnInit the same call gives 0.
        Assert.Equal("0", AdditionalFormula.CalcAdditionalValue(AdditionalFormulaType.SquareCalc, (BigFloat)3, 4).ToString());
        GameFormulaCtrl.OnInit();
        Assert.Equal("30000", AdditionalFormula.CalcAdditionalValue(AdditionalFormulaType.SquareCalc, (BigFloat)3, 4).ToString());
        Assert.Equal("-3", AdditionalFormula.CalcAdditionalValue(AdditionalFormulaType.SquareCalc, (BigFloat)(-3), 4).ToString());
        Assert.Equal("0", AdditionalFormula.CalcAdditionalValue(AdditionalFormulaType.OfflineCalc, (BigFloat)5).ToString());
    }
}
