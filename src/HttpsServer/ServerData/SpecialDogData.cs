/*
 * Special dog counts for each kind, a bonus dog count and an actual bonus, all ints.
 */
namespace HttpsServer.ServerData
{
    public class SpecialDogData
    {
        public int bonus_dog;
        public int happiness;
        public int healthy;
        public int prosperous;
        public int luck;
        public int official;
        public int actual_bonus; 
    }
}
