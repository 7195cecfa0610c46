/*
 * Checks small UI and scene helpers one at a time: sprite frame stepping, child lookup by name or
 * path, lower-case config paths, Enter-to-submit on input fields, drag forwarding from a one-axis
 * scroll view, held-button repeat, the text camera's render texture and the scene-surviving
 * GlobalMono. Each test builds its objects in code or loads a prefab written to Resources, then
 * advances Engine frames of given lengths and asserts on the results.
 */
using Tools;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Host;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ComponentTests : GameTest
{
    [Fact]
    public void SpriteAnimationStepsFramesAtItsSpeedAndWraps()
    {
        var anim = new GameObject("anim").AddComponent<SpriteAnimation>();
        Sprite[] sprites = { new Sprite(), new Sprite(), new Sprite() };
        anim.InitData(anim.GetComponent<SpriteRenderer>(), sprites, 10f);
        anim.Play();
        // At 10 frames a second each sprite shows for 0.1 s, so 0.15 s lands on index 1.
        Engine.PlayFrame(0.15f);
        Assert.Same(sprites[1], anim.animRenderer.sprite);
        Engine.PlayFrame(0.1f);
        Engine.PlayFrame(0.1f);
        // At 0.35 s the index reaches 3 and wraps to 0 of the three sprites.
        Assert.Same(sprites[0], anim.animRenderer.sprite);
        anim.Stop();
        // After Stop, time passing no longer changes the sprite.
        Engine.PlayFrame(0.5f);
        Assert.Same(sprites[0], anim.animRenderer.sprite);
    }

    [Fact]
    public void TransformHelperSearchesDirectChildrenThenDepthFirst()
    {
        var root = new GameObject("root").transform;
        Transform Add(string name, Transform parent) { var t = new GameObject(name).transform; t.SetParent(parent); return t; }
        Transform deep = Add("x", Add("b", Add("a", root)));
        Transform later = Add("x", Add("c", root));
        // There is no direct child named x, so the depth-first search finds a/b/x before c/x,
        // because a was added first.
        Assert.Same(deep, TransformHelper.GetChild(root, "x"));
        // A path with a slash walks the named children, so it reaches c/x.
        Assert.Same(later, TransformHelper.GetChild(root, "c/x"));
        Transform direct = Add("x", root);
        // Once a direct child named x exists, it wins over the deeper one.
        Assert.Same(direct, TransformHelper.GetChild(root, "x"));
        Assert.Null(TransformHelper.GetChild(root, "y"));
    }

    [Fact]
    public void GameConfigGivesLowerCasePathsAndNullForNoName()
    {
        // Names get a fixed lower-case prefix and are lowered themselves; an empty scene name
        // gives null.
        Assert.Equal("prefabs/model/role/hero", GameConfig.GetFullModelPath("Hero"));
        Assert.Equal("prefabs/effect/fire", GameConfig.GetFullEffectPath("Fire"));
        Assert.Null(GameConfig.GetFullScenePath(""));
        Assert.Equal("prefabs/model/role/shadow", GameConfig.GetFootShadow());
    }

    [Fact]
    public void InputFieldSubmitSendsTheTextOnEnterAndDropsTheNewline()
    {
        var submit = new GameObject("input").AddComponent<InputFieldSubmit>();
        string sent = null;
        submit.onSubmit = new StringUnityEvent();
        submit.onSubmit.AddListener(text => sent = text);
        InputField field = submit.GetComponent<InputField>();
        // Adding InputFieldSubmit also provides an InputField set to multi-line with newlines.
        Assert.Equal(InputField.LineType.MultiLineNewline, field.lineType);
        Assert.Equal('a', field.onValidateInput("hi", 2, 'a'));
        Assert.Null(sent);
        // An Enter character submits the current text and is replaced by '\0', so it never reaches
        // the field; any other character passes through unchanged.
        Assert.Equal('\0', field.onValidateInput("hi", 2, '\n'));
        Assert.Equal("hi", sent);
        submit.enabled = false;
        // Disabling the component removes its validation hook.
        Assert.Null(field.onValidateInput);
    }

    /// <summary>A vertical scroll view hands sideways drags to the listener at MainView/MainContent/Content, and keeps the rest.</summary>
    [Fact]
    public void CustomScrollRectHandsCrossAxisDragsToTheParentListener()
    {
        // Only vertical scrolling is allowed, so a mostly sideways drag belongs to the parent.
        WriteData("Resources/ui/scroll.prefab", "{\"name\":\"scroll\",\"components\":[{\"type\":\"CustomScrollRect\",\"fields\":{\"horizontal\":false}}]}");
        var main = new GameObject("MainView");
        var content = new GameObject("Content");
        var mainContent = new GameObject("MainContent");
        mainContent.transform.SetParent(main.transform);
        content.transform.SetParent(mainContent.transform);
        UGUIEventListener listener = UGUIEventListener.Get(content);
        int parentEvents = 0;
        listener.onBeginDrag = listener.onDrag = listener.onScroll = listener.onEndDrag = e => parentEvents++;
        var prefab = Resources.Load<GameObject>("ui/scroll");
        var scroll = Object.Instantiate(prefab).GetComponent<CustomScrollRect>();

        void Drag(ScrollRect s, Vector2 delta)
        {
            var e = new PointerEventData { delta = delta };
            s.OnBeginDrag(e); s.OnDrag(e); s.OnScroll(e); s.OnEndDrag(e);
        }
        // Delta (5, 1) is mostly horizontal: all four events go to the Content listener and the
        // scroll stays at zero.
        Drag(scroll, new Vector2(5, 1));
        Assert.Equal(4, parentEvents);
        Assert.Equal(Vector2.zero, scroll.normalizedPosition);
        // A vertical drag is kept by the scroll itself and reaches nobody else.
        Drag(scroll, new Vector2(0, 5));
        Assert.Equal(4, parentEvents);
        Assert.Equal(new Vector2(0, 10), scroll.normalizedPosition);

        // With the listener's objects gone, the scroll handles even a sideways drag itself and
        // moves along x.
        Object.DestroyImmediate(main);
        var alone = Object.Instantiate(prefab).GetComponent<CustomScrollRect>();
        Drag(alone, new Vector2(5, 0));
        Assert.Equal(new Vector2(10, 0), alone.normalizedPosition);
    }

    [Fact]
    public void UGUIEventListenerRepeatsOnlyWhileHeldWithRepeatOn()
    {
        UGUIEventListener button = UGUIEventListener.Get(new GameObject("button"));
        int repeats = 0;
        button.onRepeat = () => repeats++;
        var press = new PointerEventData();
        button.OnPointerDown(press);
        Engine.PlayFrame(0.5f);
        // Without repeat switched on, holding the pointer produces no repeats.
        Assert.Equal(0, repeats);
        button.SetRepeat(true);
        button.OnPointerDown(press);
        for (int i = 0; i < 3; i++) Engine.PlayFrame(0.1f);
        button.OnPointerUp(press);
        Engine.PlayFrame(0.1f);
        // Three 0.1 s frames while held give three repeats; after the pointer goes up, there are
        // no more.
        Assert.Equal(3, repeats);
        button.OnPointerDown(press);
        // RemoveTouchHold stops repeating even while the pointer is still down.
        button.RemoveTouchHold();
        Engine.PlayFrame(0.1f);
        Assert.Equal(3, repeats);
    }

    /// <summary>RenderTxtCamera gives its camera a render texture; Empty4Raycast and CustomInputField come from a prefab as UI parts.</summary>
    [Fact]
    public void TextCameraRendersToATextureAndUiPartsLoad()
    {
        WriteData("Resources/ui/parts.prefab", "{\"name\":\"parts\",\"components\":[{\"type\":\"UnityEngine.Camera\"},"
            + "{\"type\":\"RenderTxtCamera\",\"fields\":{\"camera\":\".\"}}],\"children\":[{\"name\":\"blocker\",\"components\":"
            + "[{\"type\":\"UnityEngine.UI.Empty4Raycast\"}]},{\"name\":\"input\",\"components\":[{\"type\":\"CustomInputField\"}]}]}");
        var parts = Object.Instantiate(Resources.Load<GameObject>("ui/parts"));
        // The render texture is attached after the first frame, at 1024 by 1024.
        Engine.PlayFrame();
        RenderTexture rt = parts.GetComponent<Camera>().targetTexture;
        Assert.Equal((1024, 1024), (rt.width, rt.height));
    }

    [Fact]
    public void GlobalMonoUsesAnObjectOfItsNameOrMakesOneThatOutlivesScenes()
    {
        var existing = new GameObject("GlobalMono");
        // An object already named GlobalMono is adopted instead of a new one being created.
        Assert.Same(existing, GlobalMono.Instance.gameObject);
        Object.DestroyImmediate(existing);
        GlobalMono mono = GlobalMono.Instance;
        Assert.Same(mono, GlobalMono.Instance);
        SceneManager.LoadSceneAsync("Next", LoadSceneMode.Single);
        // After a single-mode scene load, the created instance still exists and is still the one
        // returned.
        Engine.PlayFrames(5);
        Assert.Equal("Next", SceneManager.GetActiveScene().name);
        Assert.True(mono);
        Assert.Same(mono, GlobalMono.Instance);
    }
}
