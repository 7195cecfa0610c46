using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Input for the game's scripts: the touch, scale and key callbacks Lua makes through DelegateFactory,
/// and the pause state GameComponent sets while the game is paused.
/// </summary>
public class InputManager
{
    public delegate void OnTouchHandle(float x, float y);
    public delegate void OnMulTouchHandle(int touchCount, List<MulTouchData> touches);
    public delegate void OnMulTouchEndHandle();
    public delegate void OnScaleHandle(float scale);
    public delegate void OnTouchDebugHandle(string message);
    public delegate void OnKeyHandle(KeyCode key);
    public delegate void OnKeyHoldHandle(List<KeyCode> keys);

    /// <summary>True while the game is paused: input is then not handed on.</summary>
    public static bool IsPause { get; private set; }

    public static void SetPauseState(bool isPause)
    {
        IsPause = isPause;
    }
}
