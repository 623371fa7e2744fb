/// <summary>
/// Shared enumerations for GUI buttons, scoring, medals, GUI events, lock state and platform, plus
/// game-specific levels, modes, languages, level status and app version. There are only value
/// declarations here, with no behavior. Any code that stores or compares these values depends on
/// the member order.
/// </summary>
public enum GUI_Button_Placement
{
    MiddleLeft,
    MiddleRight,
    Middle,
    LeftTop,
    RightTop,
    MiddleBottom,
    MiddleTop,
    BottomRight,
    BottomLeft
}

public enum GUI_Button_Effect
{
    None,
    LerpScale,
    Bounce
}

public enum GUI_Button_Types
{
    ExitButton,
    PlayButton,
    BackButtonGame,
    GeneralButton,
    EraseButton,
    RestartButton,
    InfoButton,
    UndoButton,
    BackButtonInfo
}

public enum GUI_ScoreBoardType
{
    GUI_ScoreCounter,
    GUI_HiscoreBoard
}

public enum GUI_ScoreType
{
    GUI_Points,
    GUI_Time
}

public enum GUI_MedalType
{
    /// <summary>
    /// None is first, so a default-initialized medal is None.
    /// </summary>
    None,   
    Bronze,
    Silver,
    Gold
}

public enum GUI_Event
{
    TimerTimedOut,
    TimerEnteredWarningMode,
    TimerExitedWarningMode,
    EffectFinishedPlaying,
    ModeSelected,
    ModeDeselected,
    ModeUserLocked,
    ModeUserUnlocked,
    BonusFadedOut,
    UnlockAnimationEnded,
    Event1,
    Event2
}

public enum GUI_LockStatus
{
    Locked,
    Unlocked
}

public enum Platform
{
    Unknown,
    iPad,
    iPhone,
    Android,
    Win8
}

public enum A0029_InventionID
{
    /// <summary>
    /// InfoScreen is set explicitly to -1, so IntroScreen is 0 and each following entry counts up
    /// from there.
    /// </summary>
    A0029_InfoScreen = -1,
    A0029_IntroScreen,
    A0029_InventionApple,
    A0029_Car,
    A0029_InventionGrass, 
    A0029_InventionBird,
    A0029_InventionMulberry,
    A0029_InventionCheese,
    A0029_InventionRose,
    A0029_InventionRocket,
    A0029_InventionCoffee,
    A0029_InventionDragon,
    A0029_InventionPig,
    A0029_RockinChair,
    A0029_InventionWine,
    A0029_Pig2,
    A0029_InventionCheese2,
    A0029_InventionCat,
    A0029_Clown,
    A0029_InventionDragon2,
    A0029_InventionCake2,
    A0029_InventionCannon,
    A0029_InventionCake1,
    A0029_InventionSlide,
    A0029_InventionMonster,
    A0029_InventionGoal,
    A0029_InventionFinale,
    A0029_SpaceScene
}

public enum A0029_InventionMode
{
    Pettson,
    Findus,
    None
}

public enum A0029_Language
{
    /// <summary>
    /// Lowercase two-letter language codes, with none as the last value.
    /// </summary>
    en,
    sv,
    de,
    none
}

public enum A0029_LevelStatus
{
    Played,
    NotPlayed,
    Lock,
    None
}

public enum A0029_AppsType
{
    FullVersion,
    LiteVersion
}

public enum AC_ButtonTypes
{
    Switch_Button,
    Regular_Button
}

public enum AC_Timer_Type
{
    CountDown,
    CountUp
}
