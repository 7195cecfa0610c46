using UnityEngine;

/// <summary>One touch of a multi-touch gesture, as InputManager.OnMulTouchHandle hands it on.</summary>
public class MulTouchData
{
    public int fingerId;
    public Vector2 position;
    public Vector2 deltaPosition;
}
