/*
 * Evaluates arithmetic expression strings to a float using regular expressions and string
 * rewriting rather than a token tree. GetResult evaluates groups that hold no nested parentheses,
 * or function calls such as max(a,b), writes each result back into the text, and repeats until no
 * parentheses remain. getOperations then reduces one operator pair at a time, at three precedence
 * levels, through getSubOpera. Operands are numeric literals or names registered with AddValue,
 * which getParmValue looks up. Most failures yield 0 rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace MathParser
{
    public class ExpressionParser
    {
        //获得值
        Dictionary<string, float> values;
        //获得最小单元
        string getUnit=@"\w*(?'Open'\()[^\(^\)]+(?'-Open'\))(?(Open)(?!))";
        //匹配获得四则运算符
        string getOperater = @"(?<=[\-]*\w+)[\+\-\*\/\^](?=[\-]*\w+)";
        /// <summary>
        /// Takes the function name, meaning the text before the first '('.
        /// </summary>
        string getFun = @"[^\(\)]+(?=\()";
        /// <summary>
        /// getPow, getMul and getAdd each match a single binary pair at one precedence level, and
        /// each operand may carry leading minus signs.
        /// </summary>
        string getPow = @"[\-]*[0-9,A-Z,a-z,\.]+[\^][\-]*[0-9,A-Z,a-z,\.]+";
        string getMul = @"[\-]*[0-9,A-Z,a-z,\.]+[\*\/][\-]*[0-9,A-Z,a-z,\.]+";
        string getAdd = @"[\-]*[a-z,A-Z,0-9,\.]+[\+\-][\-]*[a-z,A-Z,0-9,\.]+";
        string getOparaParams = @"[\-]*[a-z,A-Z,0-9,\.]+(?=[\+\-\*\/\^])|(?<=[\+\-\\*\/\^])[\-]*[a-z,A-Z,0-9,\.]+";//抓取运算符后的数值
        string getIsNumber = @"^\-?[0-9]+(\.[0-9]*)?$";//正则表达式  判断是否是数值
        string removeSign = @"(?<=\().+(?=\))";//提取小括号里面的内容
        /// <summary>
        /// Anchored at both ends, so it holds only when the whole string is one name followed by a
        /// single parenthesised list with no nested parentheses.
        /// </summary>
        string getIsFun = @"^\w+\([^\(\)]+\)$";
        string getFunParms = @"[^\(\),]+(?=,)|(?<=,)[^\(\),]+|(?<=\()[^,]+(?=\))";//获得方法目标参数

        public ExpressionParser()
        {
            values = new Dictionary<string, float>();
        }
        /// <summary>
        /// 添加表达式中的变量
        /// </summary>
        /// <param name="key">变量名</param>
        /// <param name="value">变量值</param>
        public void AddValue(string key, float value)
        {
            if (values.ContainsKey(key))
            {
                values[key] = value;
            }
            else
            {
                values.Add(key, value);
            }
        }
        
        //获得最终的结果
        public float GetResult(string expression)
        {
            if (IsNumber(expression))
            {
                return float.Parse(expression, CultureInfo.InvariantCulture);
            }
            else if (IsFun(expression))
            {
                return GetFunResult(expression);
            }
            // getUnit matches a parenthesised group with no nested parentheses inside, together
            // with any word characters just before it, which are taken as a function name.
            MatchCollection mc = Regex.Matches(expression, getUnit);
            if (mc.Count > 0)
            {
                for (int i = 0; i < mc.Count; i++)
                {
                    string subStr = mc[i].Value;
                    float tempValue=0;
                    if (!IsFun(subStr))
                    {
                        // removeSign strips the outer parentheses, so "(1+2)" is evaluated as
                        // "1+2".
                        MatchCollection subMc = Regex.Matches(subStr, removeSign);
                        string subStr2 = subStr;
                        if (subMc.Count > 0)
                        {
                            subStr2 = subMc[0].ToString();
                        }
                        tempValue = GetResult(subStr2);
                    }
                    else
                    {
                        tempValue = GetResult(subStr);
                    }
                    // String.Replace swaps every occurrence, so a group that appears twice is
                    // filled in at once; its later match in mc then finds nothing left to replace.
                    expression = expression.Replace(subStr, tempValue.ToString(CultureInfo.InvariantCulture));
                }
                // Recursion is needed because each substitution can expose a new innermost group:
                // "((1+2)*3)" becomes "(3*3)", then "9", which the IsNumber check returns.
                return GetResult(expression);
            }
            else
            {
                return getOperations(expression);
            }
        }

        /// <summary>
        /// Precedence comes from the order of the checks below, and within a level the leftmost
        /// pair is reduced first, in its place only. Example: "8-3-2" becomes "5-2", which gives 3.
        /// </summary>
        private float getOperations(string expression)
        {
            if (IsNumber(expression))
            {
                return float.Parse(expression, CultureInfo.InvariantCulture);
            }
            MatchCollection mc = Regex.Matches(expression, getPow);
            string subStr;
            float subResult;
            if (mc.Count > 0)
            {
                subStr = mc[0].ToString();
                subResult =getSubOpera(subStr);
                // The result is spliced in at the match index instead of using Replace, so only
                // this occurrence changes and an identical pair elsewhere waits for its own turn.
                expression = expression.Remove(mc[0].Index, subStr.Length).Insert(mc[0].Index, subResult.ToString(CultureInfo.InvariantCulture));
                return getOperations(expression);
            }
            else
            {
                mc = Regex.Matches(expression, getMul);
                if (mc.Count > 0)
                {
                    subStr = mc[0].ToString();
                    subResult = getSubOpera(subStr);
                    expression = expression.Remove(mc[0].Index, subStr.Length).Insert(mc[0].Index, subResult.ToString(CultureInfo.InvariantCulture));
                    return getOperations(expression);
                }
                else
                {
                    mc = Regex.Matches(expression, getAdd);
                    if (mc.Count > 0)
                    {
                        subStr = mc[0].ToString();
                        subResult = getSubOpera(subStr);
                        expression = expression.Remove(mc[0].Index, subStr.Length).Insert(mc[0].Index, subResult.ToString(CultureInfo.InvariantCulture));
                        return getOperations(expression);
                    }
                }
            }
            return 0;
        }


        /// <summary>
        /// Evaluates a single pair such as "a*-2". It returns 0 when no operator or fewer than two
        /// operands are found.
        /// </summary>
        private float getSubOpera(string expression)
        {
            if (IsNumber(expression))
            {
                return float.Parse(expression, CultureInfo.InvariantCulture);
            }
            string oper;
            // getOperater's lookbehind requires a word character before the operator, so a leading
            // minus on the first operand is never taken as the operator.
            var mc = Regex.Matches(expression, getOperater);//匹配获得运算符
            if (mc.Count > 0)
            {
                oper = mc[0].ToString();
            }
            else
            {
                return 0;
            }

            // Example: for "-3-2" the operator is the middle "-", the operands are "-3" and "2",
            // and the result is -5.
            mc = Regex.Matches(expression, getOparaParams);
            float[] parms = new float[2];
            if (mc.Count > 1)
            {
                parms[0] = getParmValue(mc[0].Value);
                parms[1] = getParmValue(mc[1].Value);
                float result = 0;
                if (oper == "+")
                {
                    result = parms[0] + parms[1];
                }
                else if (oper == "-")
                {
                    result = parms[0] - parms[1];
                }
                else if (oper == "*")
                {
                    result = parms[0] * parms[1];
                }
                else if (oper == "/")
                {
                    // Dividing by zero gives 0 instead of infinity.
                    if (parms[1] != 0)
                    {
                        result = parms[0] / parms[1];
                    }
                    else
                    {
                        result = 0;
                    }
                }
                else if (oper == "^")
                {
                    // Math.Pow works in double, and the result is narrowed back to float.
                    result = (float)Math.Pow(parms[0], parms[1]);
                }
                return result;
            }
            return 0;
        }

        /// <summary>
        /// 判断表达式是否是数值
        /// </summary>
        /// <param name="expression">表达式</param>
        /// <returns>true:表达式是数值,false:表达式不是数值</returns>
        private bool IsNumber(string expression)
        {
            MatchCollection mc = Regex.Matches(expression, getIsNumber);
            if (mc.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Resolves one operand: a literal is parsed, a registered name is looked up, and anything
        /// else, including unknown names, counts as 0.
        /// </summary>
        private float getParmValue(string expression)
        {
            if (IsNumber(expression))
            {
                return float.Parse(expression, CultureInfo.InvariantCulture);
            }
            if (values.ContainsKey(expression))
            {
                return values[expression];
            }
            return 0;
        }
        private bool IsFun(string expression)
        {
            MatchCollection mc = Regex.Matches(expression, getIsFun);
            if (mc.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Arguments go through getParmValue only, so each one must be a literal or a variable
        /// name; an argument such as "a+1" reads as 0.
        /// </summary>
        private float GetFunResult(string expression)
        {
            string funName = string.Empty;
            MatchCollection mc = Regex.Matches(expression, getFun);
            if (mc.Count > 0)
            {
                funName = mc[0].ToString();
                List<float> parms = new List<float>();
                // getFunParms splits on commas, and its third alternative catches the single
                // argument of a call such as "sin(x)".
                MatchCollection subMc = Regex.Matches(expression, getFunParms);
                if (subMc.Count > 0)
                {
                    for (int i = 0; i < subMc.Count; i++)
                    {
                        parms.Add(getParmValue(subMc[i].Value));
                    }
                    // Reached only when at least one argument matched, so the helpers below never
                    // receive an empty list and parms[0] is always present.
                    return GetFunRealResult(funName, parms);
                }
            }
            return 0;
        }
        private float GetFunRealResult(string funName,List<float> parms)
        {
            float result = 0;
            // Names are matched without regard to case; an unknown name gives 0.
            switch (funName.ToLower())
            {
                case "max":
                    result = GetMax(parms);
                    break;
                case "min":
                    result = GetMin(parms);
                    break;
                case "sin":
                    result = GetSin(parms);
                    break;
                case "cos":
                    result = GetCos(parms);
                    break;
                default:
                    break;
            }
            return result;
        }

        ///   /// 获得一组数中的最大值     
        ///   /// <param name="parms">参数集合</param>     
        ///   /// <returns>float 类型的值</returns> 
        private float GetMax(List<float> parms)
        {
            // Seeds with the first argument; the loop also starts at index 0, which compares that
            // argument with itself and changes nothing.
            float result = parms[0];
            if (parms.Count > 1)
            {
                for (int i = 0; i < parms.Count; i++)
                {
                    if (parms[i] > result)
                    {
                        result = parms[i];
                    }
                }
            }
            return result;
        }
        /// <summary>     
        /// 获得一组数中的最小值     
        /// </summary>     
        /// <param name="parms">参数集合</param>    
        /// <returns>float 类型的值</returns> 
        private float GetMin(List<float> parms)
        {
            float result = parms[0];
            if (parms.Count > 1)
            {
                for (int i = 0; i < parms.Count; i++)
                {
                    if (parms[i] < result)
                    {
                        result = parms[i];
                    }
                }
            }
            return result;
        }

        ///   /// 求SIN值     
        ///   /// <param name="parms">参数集合</param>    
        ///   /// <returns>float 类型的值</returns> 
        private float GetSin(List<float> parms)
        {
            // Math.Sin and Math.Cos take radians, and any arguments after the first are ignored.
            return (float)Math.Sin(parms[ 0]);
        }

        ///   /// 求COS值     
        ///   /// <param name="parms">参数集合</param>   
        ///   /// <returns>float 类型的值</returns> 
        private float GetCos(List<float> parms)
        {
            return (float)Math.Cos(parms[0]);
        }
    }
}
