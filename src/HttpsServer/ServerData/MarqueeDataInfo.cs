/*
 * Marquee entries in two shapes. Marquee pairs a short name key with an int time, while
 * MarqueeReal holds create_time as text plus nickname and head image URL. Both lists start empty.
 */
using System.Collections.Generic;
using CymeRio;

namespace HttpsServer.ServerData
{
    public class MarqueeDataInfo
    {
        public List<Marquee> data = new List<Marquee>();
    }

    public class Marquee
    {
        public string nic;
        public int time;
    }

    public class MarqueeDataInfoReal
    {
        public List<MarqueeReal> data = new List<MarqueeReal>();
    }

    public class MarqueeReal
    {
        public string create_time;
        public string nickname;
        public string headimgurl;
    }

}
