/*
 * Pairs an event type string with an object array of parameters.
 */
namespace GameFramework
{
    public class DelayEventData
    {
        public string type;
        public object[] parms;
    }
}
