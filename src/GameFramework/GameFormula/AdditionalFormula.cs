/*
 * Maps each AdditionalFormulaType to a static calculation and dispatches calls by type through one
 * shared static table. OnInit fills the table and has to run before CalcAdditionalValue, which
 * otherwise returns 0 for every type; GameFormulaCtrl.OnInit makes that call.
 */
using System.Collections.Generic;

namespace GameFramework.GameFormula
{
    public class AdditionalFormula
    {
        private static Dictionary<AdditionalFormulaType, CalcFormulaObjectHandle> m_AdditionalFormula = new Dictionary<AdditionalFormulaType, CalcFormulaObjectHandle>();

        public static void OnInit()
        {
            m_AdditionalFormula[AdditionalFormulaType.OfflineCalc] = OfflineEarningValue;
            m_AdditionalFormula[AdditionalFormulaType.SquareCalc] = CalcSquareValue;
        }

        /// <summary>
        /// The arguments go unchanged to the registered handler, so their count and boxed types
        /// must match what that handler reads.
        /// </summary>
        public static BigFloat CalcAdditionalValue(AdditionalFormulaType formulaType, params object[] values)
        {
            if (m_AdditionalFormula.ContainsKey(formulaType))
            {
                return m_AdditionalFormula[formulaType].Invoke(values);
            }
            return 0;
        }

        public AdditionalFormula()
        {
        }
        #region 离线收益 key1 口  key2 每秒产值 Key3 当前离线时长 key4 Vip离线时长
        private static CalcFormulaObjectHandle m_OfflineEarningHandle;
        private static CalcFormulaObjectHandle m_OfflineVipHandle;

        #endregion

        private static BigFloat OfflineEarningValue(params object[] values)
        {
            BigFloat value = 0;
            BigFloat jettonNumber = 0;
            BigFloat jettonVelocity = 0;
            BigFloat jettonTime = 0;
            float vipTime = 1;
            return value;
        }
        #region 平方公式
        private static BigFloat CalcSquareValue(params object[] values)
        {
            BigFloat value = 0;
            // Needs at least two arguments: values[0] must already be a BigFloat and values[1] a
            // boxed int, or the casts throw. The value is multiplied by BigFloat.Pow(10, times)
            // only when both are positive; otherwise it comes back as given, and fewer than two
            // arguments give 0.
            if (values != null && values.Length > 1)
            {
                value = (BigFloat)values[0];
                int times = (int)values[1];
                if (value > 0 && times > 0)
                {
                    value *= BigFloat.Pow(10, times);
                }
            }
            return value;
        }
        #endregion
    }
}
