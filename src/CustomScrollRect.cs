/*
 * A ScrollRect that hands drags across its own axis to an outer handler. The first drag delta
 * decides whether a gesture runs along or across this rect's axis. For a cross-axis gesture,
 * begin-drag, drag, scroll and end-drag events go to the object found at a fixed scene path
 * instead of to this rect.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

//如果需要让ScrollRect嵌套，需要重写这么几个函数，让事件向上传递
public class CustomScrollRect : ScrollRect
{
    private enum Direction
    {
        HORIZONTAL = 0,
        VERTICAL = 1,
    }
    private Direction m_Direction;
    private Direction m_CurrentDirection;
    private UGUIEventListener m_ParentScrollRect;

    protected override void Awake()
    {
        base.Awake();
        // Horizontal wins when both axes are enabled, and the outer handler is looked up only
        // once, here.
        m_Direction = horizontal ? Direction.HORIZONTAL : Direction.VERTICAL;
        if (GameObject.Find("MainView/MainContent/Content") != null)
            m_ParentScrollRect = GameObject.Find("MainView/MainContent/Content").transform.GetComponent<UGUIEventListener>();
    }

    public override void OnBeginDrag(PointerEventData eventData)
    {
        Vector2 delta = eventData.delta;
        // Example: a delta of (3, 5) counts as vertical, and equal magnitudes also count as
        // vertical. The result holds until the next drag begins.
        m_CurrentDirection = Mathf.Abs(delta.x) > Mathf.Abs(delta.y) ? Direction.HORIZONTAL : Direction.VERTICAL;
        if (m_ParentScrollRect && m_CurrentDirection != m_Direction)
        {
			ExecuteEvents.Execute<IBeginDragHandler>(m_ParentScrollRect.gameObject, eventData, ExecuteEvents.beginDragHandler);
        }
        else
        {
            base.OnBeginDrag(eventData);
        }
    }

    public override void OnDrag(PointerEventData eventData)
    {
        if (m_ParentScrollRect && m_CurrentDirection != m_Direction)
        {
			ExecuteEvents.Execute<IDragHandler>(m_ParentScrollRect.gameObject, eventData, ExecuteEvents.dragHandler);
        }
        else
        {
            base.OnDrag(eventData);
        }
    }

    public override void OnScroll(PointerEventData data)
    {
        // Scroll events reuse the direction of the last drag rather than the scroll delta.
        if (m_ParentScrollRect && m_CurrentDirection != m_Direction)
        {
			ExecuteEvents.Execute<IScrollHandler>(m_ParentScrollRect.gameObject, data, ExecuteEvents.scrollHandler);
        }
        else
        {
            base.OnScroll(data);
        }
    }

    public override void OnEndDrag(PointerEventData eventData)
    {
        if (m_ParentScrollRect && m_CurrentDirection != m_Direction)
        {
			ExecuteEvents.Execute<IEndDragHandler>(m_ParentScrollRect.gameObject, eventData, ExecuteEvents.endDragHandler);
        }
        else
        {
            base.OnEndDrag(eventData);
        }
    }
}
