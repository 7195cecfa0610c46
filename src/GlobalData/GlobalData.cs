/*
 * Holds one process-wide notice string, which is null until something sets it.
 */
namespace GlobalData
{
    public static class GlobalData
    {
        public static string GameNotice
        {
            get;
            set;
        }
    }
}
