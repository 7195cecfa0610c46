namespace GameFramework
{
    /// <summary>Which volume setting a sound follows.</summary>
    public enum VoiceType
    {
        Sound,
        Music,
    }

    /// <summary>The std_audio table's Atype codes: 2D plays unspatialised, 3D fully spatial.</summary>
    public enum AudioMode
    {
        A2D = 0,
        A3D = 1,
    }

    public enum AudioCompositeType
    {
        Parallel,
        Sequence,
        Single,
    }

    /// <summary>None: loop when the effect itself loops; Looping/NotLooping force it.</summary>
    public enum EffectLoopType
    {
        None,
        Looping,
        NotLooping,
    }

    /// <summary>UI effects go to the UI effect layer; others stay on the default layer.</summary>
    public enum GameEffectType
    {
        Normal,
        UI,
    }

    public static class Yielders
    {
        public static readonly UnityEngine.WaitForEndOfFrame EndOfFrame = new UnityEngine.WaitForEndOfFrame();
    }
}

/// <summary>Audio ids Lua names.</summary>
public static class AudioEnums
{
    public enum MusicId
    {
        None,
        Background,
        Background_SpeedUp,
    }

    public enum SoundId
    {
        None,
        FamilyGroupMsg,
        FamilyGroupReceiveRedP,
        OpenRedPacket,
        PassBarrier,
        ReceiveMsg,
        RiddleWrongAnswer,
    }
}
