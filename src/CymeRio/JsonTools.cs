/*
 * Sorts a runtime System.Type into a coarse JSON-style category string by testing in a fixed
 * order: numeric primitives, string, bool, generic types, arrays, classes, and finally value types
 * with public fields.
 */
using System.Reflection;
using UnityEngine;
namespace CymeRio
{
	public class JsonTools
	{
		public static string GetDataType(System.Type type)
		{
			if(type==typeof(int)||type==typeof(float)||type==typeof(double)||type==typeof(short)||type==typeof(long)||type==typeof(byte)||type==typeof(sbyte)||type==typeof(ushort)||type==typeof(uint)||type==typeof(ulong)||type==typeof(decimal))
				return "number";
			if(type==typeof(string))
				return "string";
			if(type==typeof(bool))
				return "bool";
			// Generics with two or more type arguments count as "dictionary"; this test must
			// precede the next one, which would otherwise classify them as "array".
			if(type.IsGenericType&&type.GetGenericArguments().Length>=2)
				return "dictionary";
			if(type.IsGenericType)
				return "array";
			if(type.BaseType==typeof(System.Array))
				return "array";
			if(type.IsClass)
				return "object";
			// Only non-class types reach here: a value type with at least one public field counts
			// as "object", otherwise "other".
			FieldInfo[] subFieldInfo=type.GetFields();
			if(subFieldInfo!=null&&subFieldInfo.Length>0)
				return "object";
			return "other";
		}
		
		
	}
}
