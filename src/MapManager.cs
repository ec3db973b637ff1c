/*
 * Builds a Map for each row of GameData.maps and adds it to mapList and to the category list named
 * by the row's first column. Each category's star total is the sum of its maps' StarNum.
 */
using System.Collections.Generic;
using System.Linq;

public class MapManager
{
    public static MapManager Instance = new MapManager();
    public List<Map> mapList = new List<Map>();
    public List<Map> Amateur = new List<Map>();
    public List<Map> Urban = new List<Map>();
    public List<Map> Club = new List<Map>();
    public List<Map> Professional = new List<Map>();
    public List<Map> Classic = new List<Map>();
    public Map currentMap;

    public MapManager()
    {
        // The order matches category numbers 0 to 4: row 3, { 1, 4, WeedOut, B, 9 }, goes to Urban
        // as map 3 with scene 4 and opens at 9 stars.
        List<Map>[] categories = { Amateur, Urban, Club, Professional, Classic };
        for (int i = 0; i < GameData.maps.GetLength(0); i++)
        {
            Map map = new Map();
            map.Id = i;
            map.sceneId = GameData.maps[i, 1];
            map.gameMode = (GameMode)GameData.maps[i, 2];
            map.limitCar = (CarLevel)GameData.maps[i, 3];
            map.StarLocked = GameData.maps[i, 4];
            mapList.Add(map);
            categories[GameData.maps[i, 0]].Add(map);
        }
    }

    /// <summary>
    /// These sums are recomputed on every read.
    /// </summary>
    public int AmateurStar { get { return Amateur.Sum(map => map.StarNum); } }
    public int UrbanStar { get { return Urban.Sum(map => map.StarNum); } }
    public int ClubStar { get { return Club.Sum(map => map.StarNum); } }
    public int ProfessionalStar { get { return Professional.Sum(map => map.StarNum); } }
    public int ClassicStar { get { return Classic.Sum(map => map.StarNum); } }
}

/// <summary>
/// A map of GameData's table; the race scene's name is sceneId.ToString(). StarNum and the best
/// time are set by the race logic, which this program does not hold.
/// </summary>
public class Map
{
    public int Id;
    public int sceneId;
    public GameMode gameMode;
    public CarLevel limitCar;
    public int StarLocked;
    public int StarNum;
    public int BestMinute;
    public int BestSecond;
    public int BestMillisecond;

    public bool Locked
    {
        // Compares the player's total stars, so map 1 opens once three stars are held anywhere.
        get { return PlayerManager.Instance.Star < StarLocked; }
    }
}
