namespace GameFramework
{
    /// <summary>Which volume setting a sound follows.</summary>
    public enum VoiceType
    {
        Sound,
        Music,
    }
}
