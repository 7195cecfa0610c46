// Stand-in for DragonBones (Unity runtime), written from the game's callers (Lua2CSharp, the Lua wraps, DelegateFactory). Nothing is drawn.
// Armature data is a blank placeholder: a JSON text asset, Resources/<name>.json, read by UnityFactory.GetArmatureData(name):
//   {"name": "hero", "animations": {"idle": 1.0, "hit": 0.5}, "bones": ["root"], "slots": ["body"]}   (animation lengths in seconds)
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace DragonBones
{
    public delegate void ListenerDelegate<T>(string type, T eventObject);

    public interface IEventDispatcher<T>
    {
        void DispatchEvent(string type, T eventObject);
        bool HasEventListener(string type);
        void AddEventListener(string type, ListenerDelegate<T> listener);
        void RemoveEventListener(string type, ListenerDelegate<T> listener);
    }

    public interface IArmatureProxy : IEventDispatcher<EventObject>
    {
        Armature armature { get; }
    }

    public abstract class BaseObject { }

    public class EventObject : BaseObject
    {
        public const string COMPLETE = "complete";
        public string type, animationName;
        public Armature armature;
    }

    public class Point { public float x, y; }
    public class Bone : BaseObject { public string name; }
    public class Slot : BaseObject { public string name; public object display; public Bone parent; }
    public class SkinData : BaseObject { public string name; }
    public class WorldClock { }

    public class ArmatureData : BaseObject
    {
        public string name;
        public SkinData defaultSkin = new SkinData { name = "default" };
        internal readonly Dictionary<string, float> m_Animations = new Dictionary<string, float>();
        internal readonly List<string> m_Bones = new List<string>(), m_Slots = new List<string>();
    }

    public class Armature : BaseObject
    {
        private readonly List<Bone> m_Bones = new List<Bone>();
        private readonly List<Slot> m_Slots = new List<Slot>();
        internal SkinData m_Skin;
        public ArmatureData _armatureData;
        public bool inheritAnimation = true, flipX, flipY;
        public object userData, replacedTexture;
        public uint cacheFrameRate;
        public WorldClock clock;

        public Armature() { animation = new Animation(this); }

        internal Armature(ArmatureData data, IArmatureProxy armatureProxy) : this()
        {
            _armatureData = data;
            proxy = armatureProxy;
            m_Skin = data.defaultSkin;
            m_Bones.AddRange(data.m_Bones.Select(n => new Bone { name = n }));
            m_Slots.AddRange(data.m_Slots.Select(n => new Slot { name = n }));
        }

        public string name { get { return _armatureData?.name; } }
        public ArmatureData armatureData { get { return _armatureData; } }
        public Animation animation { get; private set; }
        public IArmatureProxy proxy { get; private set; }
        public IEventDispatcher<EventObject> eventDispatcher { get { return proxy; } }
        public object display { get { return (proxy as Component)?.gameObject; } }
        /// <summary>
        /// Always null in this stub; in DragonBones an armature nested in another armature's slot
        /// gives that slot here.
        /// </summary>
        public Slot parent { get { return null; } }

        public void Dispose() { animation.Stop(); proxy = null; m_Bones.Clear(); m_Slots.Clear(); }
        public void AdvanceTime(float passedTime) { animation.AdvanceTime(passedTime); }
        /// <summary>
        /// Does nothing in this stub; in DragonBones it marks the named bone, or every bone when
        /// none is named, to be recomputed on the next update.
        /// </summary>
        public void InvalidUpdate(string boneName = null, bool updateSlot = false) { }

        // Nothing is drawn, so no point or segment touches a slot.
        public Slot ContainsPoint(float x, float y) { return null; }
        public Slot IntersectsSegment(float xA, float yA, float xB, float yB, Point intersectionPointA = null, Point intersectionPointB = null, Point normalRadians = null) { return null; }

        public Bone GetBone(string boneName) { return m_Bones.Find(b => b.name == boneName); }
        public Bone GetBoneByDisplay(object display) { return GetSlotByDisplay(display)?.parent; }
        public Slot GetSlot(string slotName) { return m_Slots.Find(s => s.name == slotName); }
        public Slot GetSlotByDisplay(object display) { return display == null ? null : m_Slots.Find(s => s.display == display); }
        public List<Bone> GetBones() { return m_Bones; }
        public List<Slot> GetSlots() { return m_Slots; }
    }

    /// <summary>
    /// Play state only. A play of n times (playTimes &gt; 0; a negative value means once, 0 loops for ever) completes at the first
    /// AdvanceTime that brings its time to n × the animation's length, so a zero-length play completes on the next frame; then
    /// EventObject.COMPLETE is dispatched through the armature's event dispatcher.
    /// </summary>
    public class Animation : BaseObject
    {
        private readonly Armature m_Armature;
        private float m_Time, m_Length;
        private int m_Times;

        internal Animation(Armature armature) { m_Armature = armature; }

        public string lastAnimationName { get; private set; }
        public bool isPlaying { get; private set; }
        public bool isCompleted { get; private set; }

        /// <summary>Null plays the last animation again (or the first of the data); an unknown name plays nothing.</summary>
        public void Play(string animationName = null, int playTimes = -1)
        {
            Dictionary<string, float> anims = m_Armature._armatureData?.m_Animations;
            animationName ??= lastAnimationName ?? anims?.Keys.FirstOrDefault();
            if (anims == null || animationName == null || !anims.TryGetValue(animationName, out m_Length)) return;
            lastAnimationName = animationName;
            // In DragonBones a negative playTimes takes the play count set in the animation's
            // data; this stub plays the animation once instead.
            m_Times = playTimes < 0 ? 1 : playTimes;
            m_Time = 0;
            isPlaying = true;
            isCompleted = false;
        }

        public void Stop() { isPlaying = false; }

        internal void AdvanceTime(float passedTime)
        {
            if (!isPlaying) return;
            m_Time += passedTime;
            if (m_Times == 0 || m_Time < m_Length * m_Times) return;
            isPlaying = false;
            isCompleted = true;
            // Only COMPLETE is dispatched in this stub; DragonBones also sends start,
            // loop-complete and frame events while an animation plays.
            m_Armature.eventDispatcher?.DispatchEvent(EventObject.COMPLETE,
                new EventObject { type = EventObject.COMPLETE, animationName = lastAnimationName, armature = m_Armature });
        }
    }

    public class UnityEventDispatcher<T> : MonoBehaviour, IEventDispatcher<T>
    {
        private readonly Dictionary<string, ListenerDelegate<T>> m_Listeners = new Dictionary<string, ListenerDelegate<T>>();

        public void DispatchEvent(string type, T eventObject)
        {
            if (m_Listeners.TryGetValue(type, out ListenerDelegate<T> listeners)) listeners(type, eventObject);
        }

        public bool HasEventListener(string type) { return m_Listeners.ContainsKey(type); }

        public void AddEventListener(string type, ListenerDelegate<T> listener)
        {
            m_Listeners[type] = m_Listeners.TryGetValue(type, out ListenerDelegate<T> old) ? old + listener : listener;
        }

        public void RemoveEventListener(string type, ListenerDelegate<T> listener)
        {
            if (!m_Listeners.TryGetValue(type, out ListenerDelegate<T> old)) return;
            ListenerDelegate<T> left = old - listener;
            if (left == null) m_Listeners.Remove(type); else m_Listeners[type] = left;
        }
    }

    /// <summary>The armature's object in the scene; each frame it advances the armature's animation by Time.deltaTime.</summary>
    public class UnityArmatureComponent : UnityEventDispatcher<EventObject>, IArmatureProxy
    {
        public Armature armature { get; internal set; }
        public Animation animation { get { return armature?.animation; } }

        private void Update() { armature?.AdvanceTime(Time.deltaTime); }
    }

    public class UnityFactory
    {
        private static UnityFactory s_Factory;
        private readonly Dictionary<string, ArmatureData> m_Data = new Dictionary<string, ArmatureData>();

        public static UnityFactory factory { get { return s_Factory ??= new UnityFactory(); } }

        /// <summary>The data read once from the descriptor Resources/name; null when there is none.</summary>
        public ArmatureData GetArmatureData(string name)
        {
            if (m_Data.TryGetValue(name, out ArmatureData data)) return data;
            TextAsset asset = Resources.Load<TextAsset>(name);
            if (asset == null) return null;
            using JsonDocument doc = JsonDocument.Parse(asset.text);
            JsonElement root = doc.RootElement;
            data = new ArmatureData { name = root.TryGetProperty("name", out JsonElement n) ? n.GetString() : System.IO.Path.GetFileName(name) };
            if (root.TryGetProperty("animations", out JsonElement anims))
                foreach (JsonProperty p in anims.EnumerateObject()) data.m_Animations[p.Name] = p.Value.GetSingle();
            if (root.TryGetProperty("bones", out JsonElement bones)) data.m_Bones.AddRange(bones.EnumerateArray().Select(b => b.GetString()));
            if (root.TryGetProperty("slots", out JsonElement slots)) data.m_Slots.AddRange(slots.EnumerateArray().Select(s => s.GetString()));
            return m_Data[name] = data;
        }

        /// <summary>A new scene object holding an armature of that data; null when the data is unknown.</summary>
        public UnityArmatureComponent BuildArmatureComponent(string armatureName)
        {
            ArmatureData data = GetArmatureData(armatureName);
            if (data == null) return null;
            UnityArmatureComponent com = new GameObject(data.name).AddComponent<UnityArmatureComponent>();
            com.armature = new Armature(data, com);
            return com;
        }

        public bool ReplaceSkin(Armature armature, SkinData skin)
        {
            if (armature == null || skin == null) return false;
            // Only records the skin in this stub; DragonBones also replaces the slots' displays
            // with the new skin's displays.
            armature.m_Skin = skin;
            return true;
        }
    }
}
