using LitJson;

namespace CymeRio
{
    /// <summary>
    /// JSON to public fields through LitJson, which also reads JSON integers into long and float
    /// fields and decimals into float ones. Absent keys keep the field initializers.
    /// </summary>
    public static class Json
    {
        static Json()
        {
            JsonMapper.RegisterImporter<int, long>(v => v);
            JsonMapper.RegisterImporter<int, float>(v => v);
            JsonMapper.RegisterImporter<double, float>(v => (float)v);
        }

        /// <summary>default(T) for null or empty text.</summary>
        public static T ToObject<T>(string json)
        {
            return string.IsNullOrEmpty(json) ? default(T) : JsonMapper.ToObject<T>(json);
        }
    }
}
