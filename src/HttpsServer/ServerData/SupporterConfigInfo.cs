/*
 * Config reply with is_pgsh as an int and versions and download URL as strings.
 */
using CymeRio;

namespace HttpsServer.ServerData
{
    public class SupporterConfigInfo
    {
        public int is_pgsh;
        public string ver;
        public string nowAndroidVer;
        public string fixAndroidVer;
        public string downUrl;
    }
}
