/// <summary>
/// Holds only nested enums, reached as EnumDefine.BuildType and the like; the class has no state.
/// </summary>
public class EnumDefine
{

    public enum BuildType
    {
        /// <summary>
        /// Default is 0, the value of any unset BuildType; the rest count up to 9.
        /// </summary>
        Default, 
        WardenOffice, 
        Skookum,
        SkookumVip,
        Garden,
        CanningFactory,
        PrintWorks,
        BuildingMaterFactory,
        Medicinalfields,
        MedicamentFactory
    }


    public enum CurrencyType
    {
        /// <summary>
        /// Starting at 1 leaves 0, the default value, matching no currency.
        /// </summary>
        BankNote = 1,
        Diamond = 2,
        USD = 3
    }

    public enum BuildMainType
    {
        /// <summary>
        /// Implicit numbering makes OtherBuildType 5.
        /// </summary>
        WorkBuildType = 1,
        HealthyBuildType,
        PleasureBuildType,
        DecoBuildType,
        OtherBuildType
    }


    public enum GameAreaCDType
    {
        /// <summary>
        /// CasinoGamingCD and PunishCD follow as 2 and 3.
        /// </summary>
        JettonExchangeCD = 1,
        CasinoGamingCD,
        PunishCD
    }


    public enum GameAreaCDSpriteType
    {
        Normal = 0,
        Swindler = 1
    }

    public enum GlobalType
    {
        /// <summary>
        /// Values run 1 to 16; inserting a member mid-list shifts every later value.
        /// </summary>
        ParkUpperLimit = 1,
        CasinoAreaMaxLevel,
        CasinoAreaMaxDeskCount,
        CasinoAreaServeMaxLevel,
        PrivateAircraftDontWatchAdsCount,
        DontWatchAdsDiamondCount,
        SpecialFightEvent,
        BeInjuredEvent,
        CarryContrabandEvent,
        SafetyAlarmLimit,
        AlarmTriggerNum,
        PrisonSafetyValue,
        AreaAddSafetyValue,
        SkookumHouseSafetyValue,
        AreaUpgradeSafetyValue,
        AutoDeskAniWaitTime //自动下注的时候，赌博界面每次的时间间隔。
    }

    public enum SceneTipsType
    {

        Manager = 1,
        Studio,
        
    }
    public enum WorkAreaPoint
    {
        /// <summary>
        /// Sole member, value 0.
        /// </summary>
        WorkAreaPointsGarden
    }
}
