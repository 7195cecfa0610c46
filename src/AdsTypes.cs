/// <summary>The panels that show a banner ad.</summary>
public enum AdsBannerType
{
    FlyerBridPanel,
    MoveCoinPanel,
    SignAndTaskPanel,
    WorkPanel,
    PlayerLevel,
    DailyTask,
    CombineNewDogTask,
}

/// <summary>The rewarded-ad pools; None is no pool.</summary>
public enum IAdsPoolTypes
{
    None,
    Other,
    NewUserGift,
    RiddleView,
    ChatGroup,
}

public enum GameAdsTypes
{
}
