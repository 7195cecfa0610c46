/// <summary>
/// 标签类型定义
/// </summary>
public class TagDefine
{
    /// <summary>
    /// Each value here equals its constant name, except DoorTag, whose value is Door_Tag. Search by
    /// value when matching tags in assets.
    /// </summary>
    public const string EntityModel = "EntityModel"; // model用
    /// <summary>
    /// EntityModel and EntityCollision are separate strings, so the model tag and the collision tag
    /// never compare equal.
    /// </summary>
    public const string EntityCollision = "EntityCollision"; 

    // 小游戏区
    #region 小游戏区
    // SkookumHouse
    public const string SkookumHouseA = "SkookumHouseA";// A住宿楼
    /// <summary>
    /// The two dormitory tags differ only in their last letter, so comparisons must be exact rather
    /// than prefix based.
    /// </summary>
    public const string SkookumHouseB = "SkookumHouseB";// D住宿楼

    // Studio
    public const string Studio = "Studio"; // 录播室

    //ManagerOffice
    public const string ManagerOffice = "ManagerOffice";//管理办公室

    //Conversionchip
    public const string Conversionchip = "Conversionchip";//回收调整

    // PrisonArea
    // 回收区（真机区域）
    public const string GameArea_Salvaging = "GameArea_Salvaging";
    // 食堂区（掷弹机区域）
    public const string GameArea_Canteen = "GameArea_Canteen";
    // 养殖场区（上下移区域）
    public const string GameArea_Mariculture = "GameArea_Mariculture";
    // 园艺区（左右移区域）
    public const string GameArea_Garden = "GameArea_Garden";
    // 图书室区（拍拍拍角区域）
    public const string GameArea_Library = "GameArea_Library";
    // 医务区（毒圈区域）
    public const string GameArea_MedicalCenter = "GameArea_MedicalCenter";
    // 教堂区（拉绳区域）
    public const string GameArea_Church = "GameArea_Church";
    // 罐头厂（段位跑区域）
    public const string GameArea_Cannery = "GameArea_Cannery";
    // 伐木区（敲石头区域）
    public const string GameArea_Felling = "GameArea_Felling";
    // 休闲区（打地鼠区域）
    public const string GameArea_RumpusRoom = "GameArea_RumpusRoom";
    // 采矿区（自动挖矿区域）
    public const string GameArea_Mining = "GameArea_Mining";

    #endregion

    // 狱警-监狱实体出生点
    public const string VisitPos1 = "VisitPos1";
    /// <summary>
    /// The four spawn tags follow one pattern, "VisitPos" plus a digit from 1 to 4; for example,
    /// "VisitPos" + 3 gives VisitPos3.
    /// </summary>
    public const string VisitPos2 = "VisitPos2";
    public const string VisitPos3 = "VisitPos3";
    public const string VisitPos4 = "VisitPos4";
    
    /// <summary>
    /// The animator and effect tags for a desk are separate strings, and each keeps the Tag suffix
    /// in its value.
    /// </summary>
    public const string DeskTickAnimatorTag = "DeskTickAnimatorTag";
    public const string DeskTickEffectTag = "DeskTickEffectTag";    
    /// <summary>
    /// Unlike the other tags, the value has an underscore that its constant name lacks.
    /// </summary>
    public const string DoorTag = "Door_Tag";//门标签
}
