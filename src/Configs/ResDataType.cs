namespace Configs
{
    /// <summary>Which list of ResRecordData an entry goes to.</summary>
    public enum ResDataType
    {
        BundleRes,
        LuaFile,
    }
}
