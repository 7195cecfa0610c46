using MathParser;
using Xunit;

public class FormulaTests
{
    [Fact]
    public void ExpressionParserEvaluatesWithVariablesAndPrecedence()
    {
        var parser = new ExpressionParser();
        parser.AddValue("lv", 3);
        Assert.Equal(14f, parser.GetResult("2*(3+4)"));
        Assert.Equal(3f, parser.GetResult("8-3-2"));
        Assert.Equal(19f, parser.GetResult("lv*lv*2+1"));
        Assert.Equal(0f, parser.GetResult("unknown*5"));
    }
}
