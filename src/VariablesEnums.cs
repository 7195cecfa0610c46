using UnityEngine;

/// <summary>
/// Shared timing and volume constants; durations and waits are in seconds. AnimationShakeLength is
/// a mutable static field, so changing it affects every user.
/// </summary>
public static class VariablesEnums
{
    /// <summary>
    /// 透明度动画播放时长

    /// </summary>
    public const float AnimationDurationFade = 0.5f;

    /// <summary>
	/// 填充动画播放时长
	/// </summary>
	public const float FillAmountDurationFade = 0.2f;

    /// <summary>
    /// 闪耀动画播放时长
    /// </summary>
    public const float AnimationDurationShake = 0.3f;

    /// <summary>
    /// 闪耀动画力度
    /// </summary>
    public static Vector3 AnimationShakeLength = new Vector3(0.1f, 0.1f, 0.1f);

    /// <summary>
    /// 背景音乐播放器

    /// </summary>
    public const float VolumeMusicPlayer = 0.6f;

    /// <summary>
    /// 音效播放器

    /// </summary>
    public const float VolumeSoundPlayer = 1f;

	/// <summary>
	/// 秒

	/// </summary>
	public const float WaitForSeconds = 1f;

	/// <summary>
	/// 半秒

	/// </summary>
	public const float WaitForHalfSeconds = 0.5f;

    /// <summary>
    /// 两帧
    /// </summary>
    public const float WaitForDoubleFrame = 0.25f;
}
