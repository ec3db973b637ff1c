/// <summary>
/// These values are implicit ints counted from zero. Inserting a member renumbers every member
/// after it, including any stored as ints.
/// </summary>
public enum ViewEvent
{
    Sign, //签到
    MoreGame, //更多游戏
    Back, //返回
    Next, //下载跳转
    LoadScene, //加载场景
    Exit, //退出
    Rate, //评论
    Share, //分享
    Rank, //排名
    Achievement, //成绩
    Set, //设置
    FreeCoins, //金币
    FreeTickets, //门票
    /// <summary>
    /// Game1 and Game2 are the only events ShareViewPresenter accepts.
    /// </summary>
    Game1, //游戏1
    Game2, //游戏2
    PreCar, //上一个赛车
    NextCar, //下一个赛车
    BuyCar, //购买赛车
    ShowColor, //显示颜色
    ChangeColor, //改变颜色
    ColorRest, //颜色重置
    ApplyColor, //应用颜色
    Upgrade, //升级
    Bonus, //Bonus
    //设置事件
    Sound,
    /// <summary>
    /// Sound through SoundVolueChange are handled by SetViewPresenter.
    /// </summary>
    Blur,
    CameraChange,//相机改变
    ControlChange,//控制改变
    /// <summary>
    /// The payload for this event and the next is a boxed float.
    /// </summary>
    MusicVolueChange,
    SoundVolueChange,
    /// <summary>
    /// SetViewPresenter has no case for this, so it is ignored there.
    /// </summary>
    GroyChange, //陀螺仪开关

    Locked, //锁住
    SelectedLevel, //选择的进度
    SelectedMap, //选择的地图

    Resume, //继续
    Restart, //重新开始
    Menu, //菜单
    Left,//左转
    Right,//右转
    Brake,//刹车
    Pause,//暂停
    Full,//全屏
    Horn//汽笛
}

public enum CameraType
{
    Left,
    Right,
    Center,
    Back,
    Forward
}

public enum GameMode
{
    Classics,//经典模式
    WeedOut,//淘汰模式
    LimitTime,//限时模式
    TestDrive,//试车模式
    OneVsOne//1vs1模式
}

public enum GameState
{
    HOME,
    CARSSELECT,
    PAUSE,
    OVER,
    PLAY,
    LEVEL
}

public enum GameStateWLT
{
    NONE,
    MENU,
    EXIT,
    PAUSE,
    GAMEPLAY,
    GAMEOVER
}

public enum InputType
{
    Mobile,
    Keyboard
}

public enum AdGetType
{
    Coins,
    Tickets
}
