/*
 * Flip-book animation. While isPlay is set, LateUpdate adds up frame time and shows the next
 * sprite in SpriteArray each time a 1/animSpeed interval has passed, wrapping back to the first
 * sprite.
 */
using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public class SpriteAnimation : MonoBehaviour
{
    private float animTimeInterval;


    public SpriteRenderer animRenderer;
    public Sprite[] SpriteArray;
    public float animSpeed = 10f;

    private int frameIndex = 0;
    private int animLength;
    private float animTimer = 0f;

    [SerializeField]private bool isPlay = false;


    private void Start()
    {
        // The interval and length are cached only here, so InitData called after Start leaves them
        // stale; ChangeSpeed recomputes the interval.
        animTimeInterval = 1 / animSpeed;
        animLength = SpriteArray.Length;
    }

    public void InitData(SpriteRenderer sr, Sprite[] spriteArray, float animSpeed)
    {
        this.animRenderer = sr;
        this.SpriteArray = spriteArray;
        this.animSpeed = animSpeed;
    }

    public void ChangeSpeed(float animSpeed)
    {
        this.animSpeed = animSpeed;
        animTimeInterval = 1 / animSpeed;
    }

    public void Play()
    {
        isPlay = true;
    }

    public void Stop()
    {
        isPlay = false;
    }

    void LateUpdate()
    {
        if (isPlay)
        {
            animTimer += Time.deltaTime; //Unity Default Time
            if (animTimer > animTimeInterval)
            {
                // Subtracting rather than resetting keeps the leftover time: at animSpeed 10, a
                // 0.13 s frame carries 0.03 s forward. At most one sprite advances per LateUpdate.
                animTimer -= animTimeInterval;
                frameIndex++;
                frameIndex %= animLength;
                animRenderer.sprite = SpriteArray[frameIndex];
            }
        }
    }
}
