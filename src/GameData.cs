/// <summary>
/// The game's fixed tables: upgrade prices, category unlock stars, cars and maps.
/// </summary>
public static class GameData
{
    // Upgrade prices, indexed by the level being left (0 to 3).
    public static int[] maxspeed = { 500, 1000, 2000, 4000 };
    public static int[] brake = { 400, 800, 1600, 3200 };
    public static int[] fuel = { 300, 600, 1200, 2400 };
    public static int[] acc = { 500, 1000, 2000, 4000 };

    // Stars needed to open each category: Amateur, Urban, Club, Professional, Classic.
    public static int[] unLockedStars = { 0, 6, 12, 18, 24 };

    // One car per class; the row is the car id and (CarLevel)id its class.
    public static string[] carNames = { "Rookie", "Street", "Sport", "Super" };
    // price, speed, brake, fuel, acceleration (level-0 stats)
    public static int[,] cars =
    {
        { 0, 150, 2000, 15, 4000 },
        { 10000, 160, 2300, 16, 4500 },
        { 25000, 170, 2600, 18, 5000 },
        { 50000, 180, 3000, 20, 5500 }
    };

    // category, sceneId, gameMode, limitCar, StarLocked (the row is the map id)
    public static int[,] maps =
    {
        { 0, 1, (int)GameMode.Classics, (int)CarLevel.AnyCar, 0 },
        { 0, 2, (int)GameMode.LimitTime, (int)CarLevel.C, 3 },
        { 1, 3, (int)GameMode.Classics, (int)CarLevel.AnyCar, 6 },
        { 1, 4, (int)GameMode.WeedOut, (int)CarLevel.B, 9 },
        { 2, 5, (int)GameMode.OneVsOne, (int)CarLevel.AnyCar, 12 },
        { 2, 6, (int)GameMode.LimitTime, (int)CarLevel.A, 15 },
        { 3, 7, (int)GameMode.WeedOut, (int)CarLevel.AnyCar, 18 },
        { 3, 8, (int)GameMode.OneVsOne, (int)CarLevel.S, 21 },
        { 4, 9, (int)GameMode.Classics, (int)CarLevel.AnyCar, 24 },
        { 4, 10, (int)GameMode.LimitTime, (int)CarLevel.S, 27 }
    };
}
