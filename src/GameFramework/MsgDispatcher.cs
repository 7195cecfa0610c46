using System.Collections.Generic;

namespace GameFramework
{
    /// <summary>
    /// String-keyed messages. The table is locked, since sockets and workers send too; a message is
    /// sent over a snapshot, so handlers may add or remove listeners while it runs. SendMessageDelay
    /// queues from any thread; UpdateManager delivers the queue on the main thread once a frame.
    /// </summary>
    public static class MsgDispatcher
    {
        public delegate void EventHandler(params object[] args);

        private static readonly Dictionary<string, List<EventHandler>> s_Handlers = new Dictionary<string, List<EventHandler>>();
        private static readonly Queue<DelayEventData> s_Delayed = new Queue<DelayEventData>();

        public static void AddEventListener(string type, EventHandler handler)
        {
            lock (s_Handlers)
            {
                if (!s_Handlers.TryGetValue(type, out List<EventHandler> list))
                {
                    s_Handlers[type] = list = new List<EventHandler>();
                }
                list.Add(handler);
            }
            // Listeners are added on the main thread, where the delivering object can be made.
            _ = UpdateManager.Instance;
        }

        public static void RemoveEventListener(string type, EventHandler handler)
        {
            lock (s_Handlers)
            {
                if (s_Handlers.TryGetValue(type, out List<EventHandler> list))
                {
                    list.Remove(handler);
                }
            }
        }

        public static void SendMessage(string type, params object[] args)
        {
            EventHandler[] handlers;
            lock (s_Handlers)
            {
                if (!s_Handlers.TryGetValue(type, out List<EventHandler> list) || list.Count == 0)
                {
                    return;
                }
                handlers = list.ToArray();
            }
            foreach (EventHandler handler in handlers)
            {
                handler(args);
            }
        }

        public static void SendMessageDelay(string type, params object[] args)
        {
            lock (s_Delayed)
            {
                s_Delayed.Enqueue(new DelayEventData { type = type, parms = args });
            }
        }

        /// <summary>Sends what SendMessageDelay queued; called on the main thread.</summary>
        internal static void SendDelayed()
        {
            while (true)
            {
                DelayEventData data;
                lock (s_Delayed)
                {
                    if (s_Delayed.Count == 0)
                    {
                        return;
                    }
                    data = s_Delayed.Dequeue();
                }
                SendMessage(data.type, data.parms);
            }
        }
    }
}
