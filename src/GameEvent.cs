namespace Game
{
    /// <summary>Events UnzipObj and Uncompress send; ZipHelper listens for the same strings.</summary>
    public static class GameEvent
    {
        public const string UNZIP_MUL_PROGRESS = "UNZIP_MUL_PROGRESS";
        public const string UNZIP_ONE_SUCCESS = "UNZIP_ONE_SUCCESS";
        public const string UNZIP_ERROR = "UNZIP_ERROR";
    }
}
