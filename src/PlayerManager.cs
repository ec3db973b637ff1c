/*
 * Keeps the player's wallet and star total. Spending checks the balance before subtracting, and
 * adding has no check. Every value goes through Player, whose properties read and write
 * PreviewLabs PlayerPrefs on each access, so nothing is cached in memory. Star is summed from
 * MapManager's maps on each read.
 */
using System.Linq;
using PreviewLabs;

public class PlayerManager
{
    /// <summary>
    /// Created when the type is first used. Player has no fields, so any other Player reads the
    /// same saved values.
    /// </summary>
    public static PlayerManager Instance = new PlayerManager();
    public Player player = new Player();

    public int Star
    {
        // Recomputed on each read over every map; an empty list gives 0.
        get { return MapManager.Instance.mapList.Sum(map => map.StarNum); }
    }

    /// <summary>
    /// Spends rather than gets. For example, with the default 3000 coins, GetCoins(500) leaves 2500
    /// and returns true, while GetCoins(4000) returns false and changes nothing.
    /// </summary>
    public bool GetCoins(int n)
    {
        // A negative n passes this check, and the subtraction then raises the balance.
        if (player.Coins < n)
        {
            return false;
        }
        // Each access is a separate PlayerPrefs read and write.
        player.Coins -= n;
        return true;
    }

    public bool GetTickets(int n)
    {
        if (player.Tickets < n)
        {
            return false;
        }
        player.Tickets -= n;
        return true;
    }

    public void AddCoins(int n)
    {
        // There is no upper limit; past int.MaxValue an unchecked sum wraps.
        player.Coins += n;
    }

    public void AddTickets(int n)
    {
        player.Tickets += n;
    }
}

/// <summary>
/// The player's saved state, read from and written to PlayerPrefs on every access. A new player's
/// sign-in time is 2000-01-01 00:00:00 and only the Amateur category is open.
/// </summary>
public class Player
{
    /// <summary>
    /// A missing key gives the starting values: 3000 coins and 1 ticket.
    /// </summary>
    public int Coins { get { return PlayerPrefs.GetInt("Coins", 3000); } set { PlayerPrefs.SetInt("Coins", value); } }
    public int Tickets { get { return PlayerPrefs.GetInt("Tickets", 1); } set { PlayerPrefs.SetInt("Tickets", value); } }

    public int Year { get { return PlayerPrefs.GetInt("Year", 2000); } set { PlayerPrefs.SetInt("Year", value); } }
    public int Month { get { return PlayerPrefs.GetInt("Month", 1); } set { PlayerPrefs.SetInt("Month", value); } }
    public int Day { get { return PlayerPrefs.GetInt("Day", 1); } set { PlayerPrefs.SetInt("Day", value); } }
    public int Hour { get { return PlayerPrefs.GetInt("Hour", 0); } set { PlayerPrefs.SetInt("Hour", value); } }
    public int Minute { get { return PlayerPrefs.GetInt("Minute", 0); } set { PlayerPrefs.SetInt("Minute", value); } }
    public int Second { get { return PlayerPrefs.GetInt("Second", 0); } set { PlayerPrefs.SetInt("Second", value); } }
    public int SignDay { get { return PlayerPrefs.GetInt("SignDay", 0); } set { PlayerPrefs.SetInt("SignDay", value); } }

    // The saved key keeps its first spelling, so existing saves still read.
    public bool AmateurLocked { get { return PlayerPrefs.GetInt("AmaterueLocked", 0) == 1; } set { PlayerPrefs.SetInt("AmaterueLocked", value ? 1 : 0); } }
    /// <summary>
    /// Locks are stored as 1 or 0. Each category but Amateur defaults to 1 (locked).
    /// </summary>
    public bool UrbanLocked { get { return PlayerPrefs.GetInt("UrbanLocked", 1) == 1; } set { PlayerPrefs.SetInt("UrbanLocked", value ? 1 : 0); } }
    public bool ClubLocked { get { return PlayerPrefs.GetInt("ClubLocked", 1) == 1; } set { PlayerPrefs.SetInt("ClubLocked", value ? 1 : 0); } }
    public bool ProfessionalLocked { get { return PlayerPrefs.GetInt("ProfessionalLocked", 1) == 1; } set { PlayerPrefs.SetInt("ProfessionalLocked", value ? 1 : 0); } }
    public bool ClassicLocked { get { return PlayerPrefs.GetInt("ClassicLocked", 1) == 1; } set { PlayerPrefs.SetInt("ClassicLocked", value ? 1 : 0); } }
}
