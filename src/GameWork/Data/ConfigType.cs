namespace GameWork.Data
{
    /// <summary>The static-data tables, the slots StaticData keeps them in.</summary>
    public enum ConfigType
    {
        std_audio,
        std_hotfixLanguage,
        std_language,
    }
}
