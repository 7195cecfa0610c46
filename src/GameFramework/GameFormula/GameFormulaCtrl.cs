/*
 * Single start-up entry point that registers the additional formulas before any of them are
 * calculated.
 */
namespace GameFramework.GameFormula
{
    public static class GameFormulaCtrl
    {
        public static void OnInit()
        {
            AdditionalFormula.OnInit();
        }
    }
}
