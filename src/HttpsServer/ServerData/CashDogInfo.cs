/*
 * Holds counts for each dog kind plus a per-bonus value, all as int fields whose names are also
 * the JSON keys.
 */
using CymeRio;

namespace HttpsServer.ServerData
{
    public class CashDogInfo
    {
        public int cashDogCount;
        public int cashDogPerBonus;
        public int happinessDogCount;
        public int healthyDogCount;
        public int prosperousdOGCount;
        public int luckDogCount;   
        public int officialDOGCount;
    }
}
