/// <summary>
/// What a UILevel item shows.
/// </summary>
public class Level
{
    public int Index;
    public string Name;
    public int Star;
    public bool Lock;
}
