/*
 * Holds a private static field for each of many delegate types: plain .NET delegates, Unity and
 * UGUI callbacks, DOTween getters, setters and callbacks, FairyGUI handlers, and handler types
 * nested in TimeManager, InputManager, MsgDispatcher, EventManager and DynamicDownLoadPic. None of
 * the fields has an initializer, so each holds null until something assigns it. The public static
 * Init method does nothing but call Register, so callers reach that step only through Init.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using DG.Tweening.Core;
using DragonBones;
using FairyGUI;
using GameFramework;

public partial class DelegateFactory
{
    /// <summary>
    /// These fields have no access modifier, so they are private to DelegateFactory but shared by
    /// every partial part of the class, and as statics they exist once for the whole program.
    /// </summary>
    static Action action;

    static UnityAction unityAction;

    static Predicate<int> intPredicate;

    static Action<int> intAction;

    static Comparison<int> intComparison;

    static Func<int, int> intFunc;

    static TweenCallback tweenCallback;

    static Action<GObject> gObjectAction;

    /// <summary>
    /// Getters and setters come in matched DOGetter/DOSetter pairs over the same value type, from
    /// float through RectOffset, which is the shape DOTween's generic To tweens take.
    /// </summary>
    static DOGetter<float> floatGetter;

    static DOSetter<float> floatSetter;

    static DOGetter<double> doubleGetter;

    static DOSetter<double> doubleSetter;

    static DOGetter<int> intGetter;

    static DOSetter<int> intSetter;

    static DOGetter<uint> uintGetter;

    static DOSetter<uint> uintSetter;

    static DOGetter<long> longGetter;

    static DOSetter<long> longSetter;

    static DOGetter<ulong> ulongGetter;

    static DOSetter<ulong> ulongSetter;

    static DOGetter<string> stringGetter;

    static DOSetter<string> stringSetter;

    static DOGetter<Vector2> vector2Getter;

    static DOSetter<Vector2> vector2Setter;

    static DOGetter<Vector3> vector3Getter;

    static DOSetter<Vector3> vector3Setter;

    static DOGetter<Vector4> vector4Getter;

    static DOSetter<Vector4> vector4Setter;

    static DOGetter<Quaternion> quaternionGetter;

    static DOSetter<Quaternion> quaternionSetter;

    static DOGetter<UnityEngine.Color> colorGetter;

    static DOSetter<UnityEngine.Color> colorSetter;

    static DOGetter<Rect> rectGetter;

    static DOSetter<Rect> rectSetter;

    static DOGetter<RectOffset> rectOffsetGetter;

    static DOSetter<RectOffset> rectOffsetSetter;

    /// <summary>
    /// TweenCallback&lt;int&gt; is a separate delegate type from the parameterless TweenCallback
    /// above, and C# does not convert one delegate type to another, so each needs its own field.
    /// </summary>
    static TweenCallback<int> intTweenCallback;

    /// <summary>
    /// Callback types nested in Unity's Camera, Application, AudioClip, Font, InputField and
    /// RectTransform classes follow from here.
    /// </summary>
    static UnityEngine.Camera.CameraCallback cameraCallback;

    static UnityEngine.Application.AdvertisingIdentifierCallback advertisingIdentifierCallback;

    static UnityEngine.Application.LowMemoryCallback lowMemoryCallback;

    static UnityEngine.Application.LogCallback logCallback;

    static Func<bool> boolFunc;

    static AudioClip.PCMReaderCallback pcmReaderCallback;

    static AudioClip.PCMSetPositionCallback pcmSetPositionCallback;

    static Action<AsyncOperation> asyncOperationAction;

    static UnityEngine.Font.FontTextureRebuildCallback fontTextureRebuildCallback;

    static Action<UnityEngine.Font> fontAction;

    static UnityAction<bool> boolUnityAction;

    static InputField.OnValidateInput validateInput;

    static UnityAction<string> stringUnityAction;

    static RectTransform.ReapplyDrivenProperties reapplyDrivenProperties;

    static UGUIEventListener.EventDelegate eventDelegate;

    static TimeManager.CompleteHandler completeHandler;

    static TimeManager.EveryHandle everyHandle;

    /// <summary>
    /// Seven InputManager handler types: single touch, multi-touch, multi-touch end, scale, touch
    /// debug, key and key hold.
    /// </summary>
    static InputManager.OnTouchHandle onTouchHandle;

    static InputManager.OnMulTouchHandle onMulTouchHandle;

    static InputManager.OnMulTouchEndHandle onMulTouchEndHandle;

    static InputManager.OnScaleHandle onScaleHandle;

    static InputManager.OnTouchDebugHandle onTouchDebugHandle;

    static InputManager.OnKeyHandle onKeyHandle;

    static InputManager.OnKeyHoldHandle onKeyHoldHandle;

    static Action<byte[]> bytesAction;

    static Action<string, AudioClip> audioClipAction;

    /// <summary>
    /// The parameter of this Action is itself a delegate taking three strings.
    /// </summary>
    static Action<Action<string, string, string>> callbackAction;

    static ListenerDelegate<EventObject> listenerDelegate;

    static Action<string> stringAction;

    static EventCallback1 eventCallback1;

    static EventCallback0 eventCallback0;

    static ListItemRenderer listItemRenderer;

    static ListItemProvider listItemProvider;

    static PlayCompleteCallback playCompleteCallback;

    static TransitionHook transitionHook;

    static Action<PackageItem> packageItemAction;

    static UIPackage.LoadResource loadResource;

    static UIPackage.LoadResourceAsync loadResourceAsync;

    static UIPackage.CreateObjectCallback createObjectCallback;

    static GObjectPool.InitCallbackDelegate initCallbackDelegate;

    /// <summary>
    /// The namespace prefix makes this field use FairyGUI's TimerCallback, not another type of the
    /// same name.
    /// </summary>
    static FairyGUI.TimerCallback timerCallback;

    static GTweenCallback gTweenCallback;

    static GTweenCallback1 gTweenCallback1;

    static UIObjectFactory.GComponentCreator gComponentCreator;

    static UIObjectFactory.GLoaderCreator gLoaderCreator;

    static UIConfig.SoundLoader soundLoader;

    static Action<UpdateContext> updateContextAction;

    static MsgDispatcher.EventHandler eventHandler;

    static EventManager.EvtCallback evtCallback;

    static DynamicDownLoadPic.LoadTexture2d loadTexture2d;

    /// <summary>
    /// The whole body is the Register call, so Init adds no steps or ordering of its own, and no
    /// instance is needed to start it.
    /// </summary>
    public static void Init()
    {
        Register();
    }
}
