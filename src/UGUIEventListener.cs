using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// Hands the pointer, drag and scroll events of a UI object to callbacks set from Lua or C#.
/// With SetRepeat(true), onRepeat fires every RepeatInterval seconds while the pointer is held down.
/// </summary>
public class UGUIEventListener : UIBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler,
    IPointerEnterHandler, IPointerExitHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IScrollHandler
{
    public delegate void EventDelegate(PointerEventData eventData);

    private const float RepeatInterval = 0.1f;

    public UnityAction onClick;
    public UnityAction onEnter;
    public UnityAction onExit;
    public UnityAction onRepeat;
    public EventDelegate onDown;
    public EventDelegate onUp;
    public EventDelegate onDrag;
    public EventDelegate onBeginDrag;
    public EventDelegate onEndDrag;
    public EventDelegate onScroll;

    private bool m_Repeat;
    private bool m_Holding;
    private float m_HoldTime;

    public static UGUIEventListener Get(GameObject go)
    {
        return go.GetOrAddComponent<UGUIEventListener>();
    }

    public void SetRepeat(bool repeat)
    {
        m_Repeat = repeat;
        if (!repeat) m_Holding = false;
    }

    /// <summary>Ends the current hold; onRepeat stops until the next press.</summary>
    public void RemoveTouchHold()
    {
        m_Holding = false;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        m_Holding = m_Repeat;
        m_HoldTime = 0f;
        if (onDown != null) onDown(eventData);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        m_Holding = false;
        if (onUp != null) onUp(eventData);
    }

    public void OnPointerClick(PointerEventData eventData) { if (onClick != null) onClick(); }
    public void OnPointerEnter(PointerEventData eventData) { if (onEnter != null) onEnter(); }
    public void OnPointerExit(PointerEventData eventData) { if (onExit != null) onExit(); }
    public void OnBeginDrag(PointerEventData eventData) { if (onBeginDrag != null) onBeginDrag(eventData); }
    public void OnDrag(PointerEventData eventData) { if (onDrag != null) onDrag(eventData); }
    public void OnEndDrag(PointerEventData eventData) { if (onEndDrag != null) onEndDrag(eventData); }
    public void OnScroll(PointerEventData eventData) { if (onScroll != null) onScroll(eventData); }

    private void Update()
    {
        if (!m_Holding) return;
        m_HoldTime += Time.unscaledDeltaTime;
        if (m_HoldTime < RepeatInterval) return;
        m_HoldTime -= RepeatInterval;
        if (onRepeat != null) onRepeat();
    }

    /// <summary>A disabled object gets no pointer-up, so its hold ends here.</summary>
    protected override void OnDisable()
    {
        base.OnDisable();
        m_Holding = false;
    }
}
