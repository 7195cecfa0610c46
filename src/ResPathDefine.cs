/*
 * Holds the resource path strings and name prefixes, grouped into public nested classes by kind:
 * UI views, widgets, audio, sprites, effects, scene models, entities, scene points and art prefab
 * names. Nearly every entry is a const string, fixed at compile time and read as, for example,
 * ResPathDefine.UIPath.mainView. Three static lists at the top group chosen UIPath values for
 * other code to look up. Paths are relative and have no file extension, and a few folder entries
 * end in a slash so a name can be appended directly.
 */
using System.Collections.Generic;

public class ResPathDefine
{
    /// <summary>
    /// Sits at the outer level rather than in a nested class, so it is read as
    /// ResPathDefine.guideConfig.
    /// </summary>
    public const string guideConfig = "Config/Guide/GuideConfig";

    /// <summary>
    /// Holds seven view paths. The list is built once by the static initializer from UIPath
    /// constants, which are compile-time values, so initialization order between the classes does
    /// not matter. No path here is in either FadeShow list.
    /// </summary>
    public static List<string> Not_inStack_uiPath = new List<string>()
    {
        UIPath.screenView,
        UIPath.mainView,
        UIPath.currencyView,
        UIPath.frameView,
        UIPath.guideView,
        UIPath.interludeView,
        UIPath.loadingView,
    };

    /// <summary>
    /// Ten views from several parts of the game, stored as the same strings as UIPath, so comparing
    /// with a value read from UIPath is a plain string equality. The field is a static List and not
    /// readonly, so any code can add, remove or replace entries, and every reader sees the change.
    /// </summary>
    public static List<string> FadeShow_uiPath = new List<string>()
    {
        UIPath.offlineEarningView,
        UIPath.placeTransferView,
        UIPath.taskView,
        UIPath.skookumHouseView,
        UIPath.managerView,
        UIPath.securityCheckView,
        UIPath.prisonAreaView,
        UIPath.settingView,
        UIPath.adActivityView,
        UIPath.cardView
    };

    /// <summary>
    /// Six views kept apart from FadeShow_uiPath, with no entry shared between the two lists. For
    /// example, shopView here resolves to Prefabs/UI/Shop/ShopView.
    /// </summary>
    public static List<string> FadeShow_actUI = new List<string>()
    {
        UIPath.buyWardenView,
        UIPath.firstRechargeView,
        UIPath.studioView,
        UIPath.fundView,
        UIPath.subVip,
        UIPath.shopView,
    };

    // 根路径
    public class RootPath
    {
        /// <summary>
        /// Ends with a slash, so a name is appended with no separator: homelandRootPath +
        /// "Gate/NormalGate" gives the same string as SceneModelPath.normalGate.
        /// </summary>
        public const string homelandRootPath = "Prefabs/Homeland/"; // 家园地图预制体路径
    }

    // 界面
    public class UIPath
    {
        /// <summary>
        /// Every view path starts with Prefabs/UI/ and ends with the prefab name. Several views
        /// share a folder, such as Loading, MainUI, CommerceAct and Card.
        /// </summary>
        public const string loadingView = "Prefabs/UI/Loading/LoadingView";//loading路径
        public const string screenView = "Prefabs/UI/ScreenTip/ScreenView";//Tips界面路径
        public const string currencyView = "Prefabs/UI/MainUI/CurrencyView";//货币界面路径
        public const string mainView = "Prefabs/UI/MainUI/MainView";//主界面路径
        public const string frameView = "Prefabs/UI/MainUI/FrameView";//框架UI界面路径
        public const string tipsView = "Prefabs/UI/Tips/TipsView"; // 飘字界面 
        public const string globalBuffView = "Prefabs/UI/GlobalBuff/GlobalBuffView"; // 全局buff
        public const string offlineEarningView = "Prefabs/UI/OfflineEarning/OfflineEarningView";//离线收益界面
        public const string signInView = "Prefabs/UI/CommerceAct/SignInView";//每日签到
        public const string placeTransferView = "Prefabs/UI/PlaceTransfer/PlaceTransferView";//换地
        public const string shopView = "Prefabs/UI/Shop/ShopView"; // 商店
        /// <summary>
        /// Constant and file name differ in word order: adLoadView points at LoadAdView, so search
        /// by the value when tracing it.
        /// </summary>
        public const string adLoadView = "Prefabs/UI/Loading/LoadAdView";//adLoading界面路径
        public const string taskView = "Prefabs/UI/Task/TaskView"; // 任务
        public const string buyWardenView = "Prefabs/UI/BuyWarden/BuyWardenView"; // 购买狱警
        public const string settingView = "Prefabs/UI/Setting/SettingView"; // 设置界面
        public const string firstRechargeView = "Prefabs/UI/GameActivity/FirstRechargeView";//第一次充值
        public const string fundView = "Prefabs/UI/CommerceAct/FundView";  // 基金界面
        public const string alarmView = "Prefabs/UI/Tips/AlarmView"; // 警报界面
        public const string subVip = "Prefabs/UI/CommerceAct/SubscriptionVIPView";  // 月卡VIP界面
        public const string adActivityView = "Prefabs/UI/GameActivity/AdActivityView"; // 广告促销活动
        public const string gamblingMachineView = "Prefabs/UI/GameActivity/GamblingMachineView"; // 老虎机领取界面
        public const string gamblingRewardView = "Prefabs/UI/GameActivity/GamblingRewardView";//老虎机奖励界面
        public const string helpView = "Prefabs/UI/Setting/HelpView"; // 帮助界面
        public const string skookumHouseView = "Prefabs/UI/SkookumHouse/SkookumHouseView";//住宿楼界面
        public const string managerView = "Prefabs/UI/ManagerOffic/ManagerView";//管理办公室
        public const string studioView = "Prefabs/UI/Studio/StudioView";//录播室
        public const string securityCheckView = "Prefabs/UI/SecurityCheck/SecurityCheckView";//安检处
        public const string prisonAreaView = "Prefabs/UI/PrisonArea/PrisonAreaView";//监区
        /// <summary>
        /// The file name UpGradeView has a capital G, unlike WidgetPath.prisonUpgradeItem, which
        /// uses UpgradeItem. Values are used as written.
        /// </summary>
        public const string prisonUpgradeView = "Prefabs/UI/PrisonArea/UpGradeView";//监区友情推荐
        /// <summary>
        /// guideView and interludeView share the Guide folder, and both are in Not_inStack_uiPath.
        /// </summary>
        public const string guideView = "Prefabs/UI/Guide/GuideView";//引导界面
        public const string interludeView = "Prefabs/UI/Guide/InterludeView";//过场界面
        // 卡牌
        public const string cardView = "Prefabs/UI/Card/CardView";//卡牌界面
        /// <summary>
        /// Of the card views, only cardView just above is in a list at the top. This one and the
        /// four below are in none of the three lists.
        /// </summary>
        public const string cardChooseView = "Prefabs/UI/Card/CardChooseView";//第一次卡牌抽取
        public const string cardBuffView = "Prefabs/UI/Card/CardBuffView";//卡牌全局buff
        public const string cardRateView = "Prefabs/UI/Card/CardRateView";//卡牌分解界面
        public const string cardDrawView = "Prefabs/UI/Card/CardDrawView";//卡牌抽取界面
        public const string cardInfoView = "Prefabs/UI/Card/CardInfoView";//卡牌信息界面
    }

    // UIWidget
    public class WidgetPath
    {
        /// <summary>
        /// Each widget path is two literals joined by +. Since both sides are constants, the
        /// compiler folds them, so cdItem is exactly Prefabs/UI/ScreenTip/CDItem with no runtime
        /// concatenation.
        /// </summary>
        public const string cdItem = "Prefabs/UI/ScreenTip/" + "CDItem"; // 屏幕内读条
        public const string sceneDialogItem = "Prefabs/UI/ScreenTip/" + "SceneDialogItem"; // 屏幕内对话
        public const string moneyItem = "Prefabs/UI/ScreenTip/" + "MoneyItem"; // 屏幕内获得money
        public const string faceItem= "Prefabs/UI/ScreenTip/" + "FaceItem"; // 屏幕内情绪
        /// <summary>
        /// tipsFuncItem and tipTimeItem sit under MainUI, beside currencyView, mainView and
        /// frameView, not under ScreenTip.
        /// </summary>
        public const string tipsFuncItem = "Prefabs/UI/MainUI/" + "TipsFuncItem"; // 小费功能项
        public const string tipTimeItem = "Prefabs/UI/MainUI/" + "TipTimeItem"; // 小费结算时间
        public const string skookumHouseItem = "Prefabs/UI/SkookumHouse/" + "SkookumHouseItem";//住宿楼
        public const string managerItem = "Prefabs/UI/ManagerOffic/" + "ManagerItem";//管理办公描述界面
        /// <summary>
        /// The constant name is all lower case while the file is PlaceTransferItem, in the same
        /// folder as UIPath.placeTransferView.
        /// </summary>
        public const string placetransfer ="Prefabs/UI/PlaceTransfer/" + "PlaceTransferItem" ;// buff转换
        public const string statisticsItem = "Prefabs/UI/ManagerOffic/" + "StatisticsItem";//管理办公室统计界面
        public const string preferenItem = "Prefabs/UI/PreferenCard/" + "PreferenCardItem";//代表增益
        public const string securityCheckItem = "Prefabs/UI/SecurityCheck/" + "SecurityCheckItem";  // 安检简易界面
        public const string securityCheckNewItem = "Prefabs/UI/SecurityCheck/" + "SecurityCheckNewItem";  // 安检新版界面
        public const string studioItem = "Prefabs/UI/Studio/" + "StudioItem"; // 录播室
        public const string shopItem = "Prefabs/UI/Shop/" + "ShopItem"; // 商店
        /// <summary>
        /// The PrisonArea folder holds two views in UIPath, plus this page container and two items
        /// in this class.
        /// </summary>
        public const string prisonAreaPageCenter = "Prefabs/UI/PrisonArea/" + "PrisonAreaPageCenter";//监区翻页容器
        public const string skookumHousePageCenter = "Prefabs/UI/SkookumHouse/" + "SkookumHousePageCenter";//住宿楼翻页容器
        public const string prisonAreaItem = "Prefabs/UI/PrisonArea/" + "PrisonAreaItem";//监区
        /// <summary>
        /// The file is RewardItem, without the gambling prefix the constant carries.
        /// gamblingTipItem below keeps a lower-case file name.
        /// </summary>
        public const string gamblingRewardItem = "Prefabs/UI/GameActivity/" + "RewardItem";  // 老虎机展示物
        public const string gamblingTipItem = "Prefabs/UI/GameActivity/" + "gamblingTipItem";  // 老虎机符号表物
        public const string prisonUpgradeItem = "Prefabs/UI/PrisonArea/" + "UpgradeItem";//监区友情推荐
        /// <summary>
        /// Written as one literal rather than folder plus name, but it gives the same form of path
        /// as its neighbours. signInItem below is written the same way.
        /// </summary>
        public const string tipsFinishItem = "Prefabs/UI/Tips/TipsFinishItem";  // 结算界面
        public const string tipsSwindlerItem = "Prefabs/UI/Tips/" + "TipsSwindlerItem";  // 骗子图标
        /// <summary>
        /// The file name fundItem starts in lower case, unlike SignInItem in the same CommerceAct
        /// folder.
        /// </summary>
        public const string fundItem = "Prefabs/UI/CommerceAct/" + "fundItem"; // 基金项
        public const string signInItem = "Prefabs/UI/CommerceAct/SignInItem"; // 签到项   
        public const string taskItem = "Prefabs/UI/Task/" + "TaskItem"; // 任务
        // 卡牌
        public const string cardDispatchItem = "Prefabs/UI/Card/" + "CardDispatchItem";//卡牌抽取物
        /// <summary>
        /// All card widgets sit in Prefabs/UI/Card/, the same folder as the card views in UIPath.
        /// </summary>
        public const string cardGroupItem = "Prefabs/UI/Card/" + "CardGroupItem";//卡牌分解物
        public const string cardCollectItem = "Prefabs/UI/Card/" + "CardCollectItem";//卡牌收集物
        public const string card = "Prefabs/UI/Card/" + "CardItem";//卡牌物
        public const string cardMask = "Prefabs/UI/Card/" + "CardItemMask";//卡牌遮罩物
        public const string cardHadItem = "Prefabs/UI/Card/" + "CardHadItem";//已拥有卡牌
    }

    // 音效
    public class AudioPath
    {
        /// <summary>
        /// The only entry in AudioPath.
        /// </summary>
        public const string NormalAudio = "Prefabs/Audio/NormalAudio"; // 音频组件预制体
    }

    // 图集资源路劲
    public class SpritePath
    {
        /// <summary>
        /// atlasFolder and textureFolder end with a slash while the names below do not. Joining
        /// them with plain + therefore gives a single separator, for example atlasFolder +
        /// commonAtlas = ui/atlas/common/common.
        /// </summary>
        public const string atlasFolder = "ui/atlas/";
        public const string textureFolder = "ui/textures/";
        /// <summary> 公共资源ICON </summary>
        public const string commonAtlas = "common/common";
        /// <summary>
        /// Joined to textureFolder, this gives ui/textures/common/loading.
        /// </summary>
        public const string loadingTexture = "common/loading";

        /// <summary>
        /// Unlike the entries above, this starts with Material/ and has no folder constant to pair
        /// with.
        /// </summary>
        public const string grayMaterial = "Material/uiGray";
    }

    // 特效
    public class EffectPath
    {
        /// <summary>
        /// Effect paths come from three roots: Prefabs/OldEffect, Prefabs/Homeland/Effect/Scene and
        /// Prefabs/Effect/UI. The constant name does not say which root is used, so read the value.
        /// </summary>
        public const string guideTipEffect = "Prefabs/OldEffect/Scene/jiantoulv";//引导指引特效
        public const string sceneTipEffect = "Prefabs/OldEffect/Scene/gantanhao";//场景指引特效
        public const string sceneIntro = "Prefabs/OldEffect/Scene/jingtou";//解锁监区特效
        /// <summary>
        /// Diamond effects come as three files: the base name, then _1 for arrival and _2 for
        /// flight, matching the constant names. The big money set below follows the same suffix
        /// scheme.
        /// </summary>
        public const string getDiamondsUIEffect = "Prefabs/OldEffect/ui/Diamonds";//获得钻石特效
        public const string getDiamondsArriveUIEffect = "Prefabs/OldEffect/ui/Diamonds_1";//获得钻石特效
        public const string getDiamondsFlyUIEffect = "Prefabs/OldEffect/ui/Diamonds_2";//获得钻石特效
        public const string buttonClickUIEffect = "Prefabs/OldEffect/ui/fx_ui";//按钮点击特效
        public const string expAddUIEffect = "Prefabs/OldEffect/ui/fx_ui_1";//经验增加特效
        public const string getBigMoneyUIEffect = "Prefabs/OldEffect/ui/monuer_big";//大额获得特效
        public const string getBigMoneyArriveUIEffect = "Prefabs/OldEffect/ui/monuer_big_1";//大额获得特效
        public const string getBigMoneyFlyUIEffect = "Prefabs/OldEffect/ui/monuer_big_2";//大额获得特效
        /// <summary>
        /// These emotion effects all sit in Prefabs/OldEffect/ui/ alongside the other UI effects
        /// above.
        /// </summary>
        public const string entityAngryUIEffect = "Prefabs/OldEffect/ui/angry";
        public const string entityCryUIEffect = "Prefabs/OldEffect/ui/Cry";
        public const string entitySmileUIEffect = "Prefabs/OldEffect/ui/smile";
        public const string entityReproachUIEffect = "Prefabs/OldEffect/ui/hechi";
        public const string entityTerrifiedUIEffect = "Prefabs/OldEffect/ui/jingkong";
        public const string entitySmallCryUIEffect = "Prefabs/OldEffect/ui/ku";
        public const string entityGloatUIEffect = "Prefabs/OldEffect/ui/qixi";
        public const string entitySwitchCityUIEffect = "Prefabs/OldEffect/ui/ui_jm";
        public const string entityFirstPayUIEffect = "Prefabs/OldEffect/ui/shouchong";
        public const string entityIconShineUIEffect = "Prefabs/OldEffect/ui/tubiao";//变大开心或生气表情状态图标显示时特效
        /// <summary>
        /// From here, scene effects use Prefabs/Homeland/Effect/Scene. That includes
        /// getSmallMoneyUIEffect, despite its UIEffect suffix.
        /// </summary>
        public const string entitySleepEffect = "Prefabs/Homeland/Effect/Scene/zzz"; // 睡觉特效
        public const string entityMorphEffect = "Prefabs/Homeland/Effect/Scene/glow";//瞬移           
        public const string getSmallMoneyUIEffect = "Prefabs/Homeland/Effect/Scene/money";//小额获得特效        
        public const string sceneSpeedUpBuffEffect = "Prefabs/Homeland/Effect/Scene/kuaisu";//加速特效     
        public const string sceneEntityBleedEffect = "Prefabs/Homeland/Effect/Scene/xuedi"; // 抓捕失败流血特效    
        public const string sceneEntityDizzinessEffect = "Prefabs/Homeland/Effect/Scene/xuanyun";//被探照灯照造成眩晕的特效
        /// <summary>
        /// alarmUIEffect and the card effects below use the Prefabs/Effect/UI root instead of
        /// OldEffect.
        /// </summary>
        public const string alarmUIEffect = "Prefabs/Effect/UI/light";//警报特效
        /// <summary>
        /// One prefab per card colour plus a shared flash. Each colour word in the constant name
        /// matches its file name.
        /// </summary>
        public const string cardGolden= "Prefabs/Effect/UI/Golden";//金卡特效
        public const string cardGreen= "Prefabs/Effect/UI/Green";//绿卡特效
        public const string cardBlue= "Prefabs/Effect/UI/Blue";//蓝卡特效
        public const string cardPurple= "Prefabs/Effect/UI/Purple";//紫卡特效
        public const string cardFlash = "Prefabs/Effect/UI/Flash";//闪光特效
    }

    // 场景桌子模型
    public class SceneDesksPath
    {
        /// <summary>
        /// The conveyor model and two check objects share one folder. Obj1 and Obj2 differ only by
        /// the trailing digit.
        /// </summary>
        public const string securityCheckModel = "Prefabs/Model/PrisonArea/SecurityCheck/SecurityCheckModel";//安检传送带传送
        public const string securityCheckObj1 = "Prefabs/Model/PrisonArea/SecurityCheck/SecurityCheckObj1";//美杜莎安检物
        public const string securityCheckObj2 = "Prefabs/Model/PrisonArea/SecurityCheck/SecurityCheckObj2";//米诺陀安检物
    }

    // 角色实体Model路径
    public class EntityPath
    {
        /// <summary>
        /// Three model prefabs share the Homeland/Entity/Model folder.
        /// </summary>
        public const string entityModel = "Prefabs/Homeland/Entity/Model/EntityModel";  // 囚徒，狱警
        public const string npcEntityModel = "Prefabs/Homeland/Entity/Model/NpcEntityModel";//NPC
        public const string visitorEntityModel = "Prefabs/Homeland/Entity/Model/VisitorEntityModel";//探监者
        /// <summary>
        /// Tool models carry their area number in both constant and file name; for example,
        /// area5ToolsModel is Area5ToolsModel.
        /// </summary>
        public const string area1ToolsModel = "Prefabs/Model/AccessTools/Area1ToolsModel";//办公桌上的物体
        public const string area2ToolsModel = "Prefabs/Model/AccessTools/Area2ToolsModel";//自助服务机
        public const string area3ToolsModel = "Prefabs/Model/AccessTools/Area3ToolsModel";//录像室桌子1
        public const string area4ToolsModel = "Prefabs/Model/AccessTools/Area4ToolsModel";//录像室桌子2
        public const string area5ToolsModel = "Prefabs/Model/AccessTools/Area5ToolsModel";//硬币洗衣机
        public const string area8ToolsModel = "Prefabs/Model/AccessTools/Area8ToolsModel";//狱警收到投诉后的手机 
        public const string area9ToolsModel = "Prefabs/Model/AccessTools/Area9ToolsModel";//兔子先生球
        public const string area11ToolsModel = "Prefabs/Model/AccessTools/Area11ToolsModel";//井中月汽车

        /// <summary>
        /// skookumRoom is the bed model. The entries below follow Cell_A_LvN or Cell_B_LvN, with
        /// the constant's digit equal to the level; for example, skookumRoomB3 is Cell_B_Lv3.
        /// </summary>
        public const string skookumRoom = "Prefabs/Model/SkookumHouse/SkookumRoom";//龙门客栈床铺模型
        public const string skookumRoomA1 = "Prefabs/Model/SkookumHouse/Cell_A_Lv1";//龙门客栈标准房1
        public const string skookumRoomA2 = "Prefabs/Model/SkookumHouse/Cell_A_Lv2";//龙门客栈标准房2
        public const string skookumRoomA3 = "Prefabs/Model/SkookumHouse/Cell_A_Lv3";//龙门客栈标准房3
        public const string skookumRoomA4 = "Prefabs/Model/SkookumHouse/Cell_A_Lv4";//龙门客栈标准房4
        public const string skookumRoomA5 = "Prefabs/Model/SkookumHouse/Cell_A_Lv5";//龙门客栈标准房5
        public const string skookumRoomB1 = "Prefabs/Model/SkookumHouse/Cell_B_Lv1";//龙门客栈D房1
        public const string skookumRoomB2 = "Prefabs/Model/SkookumHouse/Cell_B_Lv2";//龙门客栈D房2
        public const string skookumRoomB3 = "Prefabs/Model/SkookumHouse/Cell_B_Lv3";//龙门客栈D房3
        public const string skookumRoomB4 = "Prefabs/Model/SkookumHouse/Cell_B_Lv4";//龙门客栈D房4
        public const string skookumRoomB5 = "Prefabs/Model/SkookumHouse/Cell_B_Lv5";//龙门客栈D房5
        
        /// <summary>
        /// Constant numbers and file numbers differ for the police entries: police01 loads
        /// Police02_animtion and police04 loads Police07_yujin_animation, so go by the value.
        /// </summary>
        public const string doctor01 = "Prefabs/Homeland/CharacterNpc/Doctor01_animtion";//监狱医生01
        public const string police01 = "Prefabs/Homeland/CharacterNpc/Police02_animtion";//警察02
        public const string police02 = "Prefabs/Homeland/CharacterNpc/Police04_animtion";//警察04
        public const string police03 = "Prefabs/Homeland/CharacterNpc/Police05_animtion";//警察05
        public const string police04 = "Prefabs/Homeland/CharacterNpc/Police07_yujin_animation";//警察预劲
        public const string takeDogPolice = "Prefabs/Homeland/CharacterNpc/Dog_01_animation";//Dog_01
        /// <summary>
        /// Visitor constants run 1 to 6 and match their file numbers one for one.
        /// </summary>
        public const string visit01 = "Prefabs/Homeland/CharacterNpc/Visitor01_animation";//探监者1
        public const string visit02 = "Prefabs/Homeland/CharacterNpc/Visitor02_animation";//探监者2
        public const string visit03 = "Prefabs/Homeland/CharacterNpc/Visitor03_animation";//探监者3
        public const string visit04 = "Prefabs/Homeland/CharacterNpc/Visitor04_animation";//探监者4
        public const string visit05 = "Prefabs/Homeland/CharacterNpc/Visitor05_animation";//探监者5
        public const string visit06 = "Prefabs/Homeland/CharacterNpc/Visitor06_animation";//探监者6

        /// <summary>
        /// File numbers run opposite to size: the small car is Interview_car3 and the big car is
        /// Interview_car1. The bus uses bus_01.
        /// </summary>
        public const string vehicleSmallCarModel = "Prefabs/Homeland/Vehicle/Car/Interview_car3";//小囚车
        public const string vehicleMiddleCarModel = "Prefabs/Homeland/Vehicle/Car/Interview_car2";//中囚车
        public const string vehicleBigCarModel = "Prefabs/Homeland/Vehicle/Car/Interview_car1";//大囚车
        public const string vehicleBusCarModel = "Prefabs/Homeland/Vehicle/Car/bus_01";//公交车

        /// <summary>
        /// Ends at the Upgrade name directly under Prefabs/Homeland, with no Model or Effect folder
        /// in between.
        /// </summary>
        public const string upgradeModel = "Prefabs/Homeland/Upgrade";//升级特效
    }

    // 场景分区Model路径
    public class SceneAreaPath
    {
        /// <summary>
        /// Area models are split between PrisonArea and PrisonArea/Other. The treatment room's
        /// locked and open states are two separate prefabs in one folder.
        /// </summary>
        public const string prisonAreaModel = "Prefabs/Model/PrisonArea/PrisonAreaModel";//监区分区
        public const string prisonDeskAreaModel = "Prefabs/Model/PrisonArea/PrisonDeskAreaModel";//监区办公分区
        public const string guardhouseModel = "Prefabs/Model/PrisonArea/Other/Guardhouse";
        public const string treatmentRoomLockModel = "Prefabs/Model/PrisonArea/Other/TreatmentRoom/TreatmentRoomLock";//治疗室Lock
        public const string treatmentRoomOpenModel = "Prefabs/Model/PrisonArea/Other/TreatmentRoom/TreatmentRoomOpen";//治疗室Open

    }

    // 美术预制体资源名称
    public class ArtPrefabname
    {
        // 龙门客栈
        public const string SkookumHouseName = "SkookumHouse_"; 
        /// <summary>
        /// These are name prefixes, not paths: each ends with an underscore so a suffix can be
        /// appended, for example SkookumHouseBedVipName + "1" gives Bed_1.
        /// </summary>
        public const string SkookumHouseVipName = "House_VIP_";
        public const string SkookumHouseBedName = "jiazichuang_";
        public const string SkookumHouseBedVipName = "Bed_";
        /// <summary>
        /// Waitpoint has no trailing underscore, so it is a complete name rather than a prefix.
        /// </summary>
        public const string Waitpoint = "Waitpoint";
    }

    // 场景点路径
    public class ScenePointPath
    {
        /// <summary>
        /// All scene point prefabs live in the ScenesControll/Point folder.
        /// SceneModelPath.sceneCommon uses the same ScenesControll parent.
        /// </summary>
        public const string gameAreaPoint = "Prefabs/Homeland/ScenesControll/Point/GameAreaPoint";
        public const string autoDoorPoint = "Prefabs/Homeland/ScenesControll/Point/AutoDoorPoint";
        public const string skookumHousePoint = "Prefabs/Homeland/ScenesControll/Point/SkookumHousePoint";
        public const string patrolOverallPoint = "Prefabs/Homeland/ScenesControll/Point/PatrolOverallPoint";
    }

    // 场景控制节点路径
    public class SceneControllPath
    {
        
    }

    // 监狱场景预制体路径
    public class SceneModelPath
    {
        // 监狱场景公共预制体
        public const string sceneCommon = "Prefabs/Homeland/ScenesControll/PrisonSceneCommon";
        
        /// <summary>
        /// Both gate prefabs sit under Prefabs/Homeland/Gate/, so RootPath.homelandRootPath +
        /// "Gate/VipGate" equals vipGate.
        /// </summary>
        public const string normalGate = "Prefabs/Homeland/Gate/NormalGate";
        public const string vipGate = "Prefabs/Homeland/Gate/VipGate";
    }
}
