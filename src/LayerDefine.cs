/// <summary>
/// 层级定义
/// </summary>
public class LayerDefine
{
    /// <summary>
    /// All eight values differ, so no two names share a layer. Keep any new value distinct as well.
    /// </summary>
    public const int Default = 0;
    public const int UI = 5;
    public const int UIEffect = 8;
    
    // 治疗室自动门碰撞层级设置 
    public const int SceneTopEffect = 9; 

    public const int EnemyBlock = 10;
    public const int SelfBlock = 11;
    
    public const int RayCollision = 15; // 射线碰撞层

    public const int bigSkill = 16;
}
