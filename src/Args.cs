/// <summary>
/// One map's data for the map screen; gameMode and limitCar hold GameMode and CarLevel values.
/// </summary>
public class MapArgs
{
    public int id;
    public int sceneId;
    public int gameMode;
    public int limitCar;
    public int lockedStarNum;
    public int star;
    public int bestMin;
    public int bestSecond;
    public int bestMillisecond;
    public bool locked;
    public bool isPlay;
}

/// <summary>
/// The five map categories: stars got, stars in all, locked or not, and stars needed to unlock.
/// </summary>
public class SelectGameLevelArgs
{
    public int amateurCurrentStar;
    public int urbanCurrentStar;
    public int clubCurrentStar;
    public int professionCurrentStar;
    public int classicCurrentStar;

    public int amateurAllStar;
    public int urbanAllStar;
    public int clubAllStar;
    public int professionAllStar;
    public int classicAllStar;

    public bool amaLocked;
    public bool urbanLocked;
    public bool clubLocked;
    public bool profeLocked;
    public bool classicLocked;

    public int amaLockedStar;
    public int urbLockedStar;
    public int clubLockedStar;
    public int profeLockedStar;
    public int claLockedStar;
}

public class OverArgs
{
    public int rank;
    /// <summary>
    /// Race time in seconds.
    /// </summary>
    public float time;
    public int star;
    public int coins;
}
