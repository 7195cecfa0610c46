/*
 * Wraps a double so the formula code uses one type for large amounts; int and float convert to it
 * implicitly. Only multiplication, greater-than, less-than, power and text output are defined.
 */
using System;

namespace GameFramework.GameFormula
{
    /// <summary>A large game number (coins, earnings): a double with the arithmetic the formulas use.</summary>
    public struct BigFloat
    {
        private readonly double m_Value;

        public BigFloat(double value)
        {
            m_Value = value;
        }

        public static implicit operator BigFloat(int value)
        {
            return new BigFloat(value);
        }

        public static implicit operator BigFloat(float value)
        {
            return new BigFloat(value);
        }

        public static BigFloat operator *(BigFloat a, BigFloat b)
        {
            return new BigFloat(a.m_Value * b.m_Value);
        }

        public static bool operator >(BigFloat a, BigFloat b)
        {
            return a.m_Value > b.m_Value;
        }

        public static bool operator <(BigFloat a, BigFloat b)
        {
            return a.m_Value < b.m_Value;
        }

        public static BigFloat Pow(BigFloat value, int exponent)
        {
            // Math.Pow on the double, so Pow(2, 10) gives 1024, and a result beyond the double
            // range becomes infinity.
            return new BigFloat(Math.Pow(value.m_Value, exponent));
        }

        public override string ToString()
        {
            // The "R" round-trip format, so parsing the text back gives the same double.
            return m_Value.ToString("R");
        }
    }

    public delegate BigFloat CalcFormulaObjectHandle(params object[] values);

    public enum AdditionalFormulaType
    {
        OfflineCalc,
        SquareCalc,
    }
}
