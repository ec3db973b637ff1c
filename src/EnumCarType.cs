public enum BehaviorType
{
    Simulator,          //模拟器
    Racing,             //竞技order
    SemiArcade,         //半Arcade
    Drift,              //漂移
    Fun,                //搞笑
    Custom              //自定义
}

/// <summary>
/// AnyCar follows the ranked levels C through S.
/// </summary>
public enum CarLevel //赛车等级
{
    C,
    B,
    A,
    S,

    AnyCar
}

public enum IndicatorsOn
{
    Off,
    Right,
    Left,
    All
}
