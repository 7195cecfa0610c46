using LitJson;

namespace CymeRio
{
    /// <summary>
    /// JSON to public fields through LitJson; 0.19 itself reads JSON integers into long and float
    /// fields and decimals into float ones. Absent keys keep the field initializers.
    /// </summary>
    public static class Json
    {
        /// <summary>default(T) for null or empty text.</summary>
        public static T ToObject<T>(string json)
        {
            return string.IsNullOrEmpty(json) ? default(T) : JsonMapper.ToObject<T>(json);
        }
    }
}
