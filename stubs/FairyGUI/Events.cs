// Stand-in for FairyGUI's events, callbacks and small support types, written from the game's callers (hand-written code, Lua wraps, DelegateFactory).
using System;
using System.Collections.Generic;

namespace FairyGUI
{
    public delegate void EventCallback0();
    public delegate void EventCallback1(EventContext context);
    public delegate void ListItemRenderer(int index, GObject item);
    public delegate string ListItemProvider(int index);
    public delegate void PlayCompleteCallback();
    public delegate void TransitionHook();
    public delegate void TimerCallback(object param);
    public delegate void GTweenCallback();
    public delegate void GTweenCallback1(object tweener);

    public class EventContext
    {
        public object data { get; internal set; }
    }

    /// <summary>One event of an object; a callback added twice is kept once.</summary>
    public class EventListener
    {
        private readonly List<Delegate> m_Callbacks = new List<Delegate>();
        public void Add(EventCallback0 callback) { AddOnce(callback); }
        public void Add(EventCallback1 callback) { AddOnce(callback); }

        private void AddOnce(Delegate d) { if (d != null && !m_Callbacks.Contains(d)) m_Callbacks.Add(d); }

        /// <summary>Runs the callbacks in the order they were added; data reaches EventCallback1 as context.data.</summary>
        public void Call(object data = null)
        {
            var context = new EventContext { data = data };
            // Both kinds run interleaved in the order they were added; FairyGUI runs every
            // EventCallback1 before any EventCallback0, and its EventContext also carries a sender
            // and a type, which this stub's EventContext lacks.
            foreach (Delegate d in m_Callbacks.ToArray())
            {
                if (d is EventCallback0 c0) c0();
                else ((EventCallback1)d)(context);
            }
        }
    }

    public class NAudioClip
    {
        public UnityEngine.AudioClip nativeClip;
        public NAudioClip(UnityEngine.AudioClip audioClip) { nativeClip = audioClip; }
    }

    public class NTexture
    {
        public readonly UnityEngine.Texture nativeTexture;
        public NTexture(UnityEngine.Texture texture) { nativeTexture = texture; }
    }
    public class PixelHitTestData { }
    public class BitmapFont { }
    public class UpdateContext { }
    public enum DestroyMethod { Destroy, Unload, None }

    public class MovieClip
    {
        public class Frame { }
    }

    public static class UIConfig
    {
        public delegate NAudioClip SoundLoader(string url);
        public static NAudioClip buttonSound;
    }

    public static class UIObjectFactory
    {
        public delegate GComponent GComponentCreator();
        public delegate GLoader GLoaderCreator();
    }

    public class GObjectPool
    {
        public delegate void InitCallbackDelegate(GObject obj);
    }
}

namespace FairyGUI.Utils
{
    public class ByteBuffer { }
}
