/*
 * Holds the player's settings as properties over PreviewLabs PlayerPrefs, so each read and write
 * goes to the store. Booleans are kept as 1 or 0. Only MusicVolume has a side effect: it also sets
 * the live music source when a SoundManager exists.
 */
using PreviewLabs;

/// <summary>
/// The player's settings, read from and written to PlayerPrefs on every access.
/// </summary>
public class SetManager
{
    public static SetManager Instance = new SetManager();

    public bool SoundMute { get { return PlayerPrefs.GetInt("SoundMute", 0) == 1; } set { PlayerPrefs.SetInt("SoundMute", value ? 1 : 0); } }
    public bool Blur { get { return PlayerPrefs.GetInt("Blur", 0) == 1; } set { PlayerPrefs.SetInt("Blur", value ? 1 : 0); } }
    public int CameraType { get { return PlayerPrefs.GetInt("CameraType", 0); } set { PlayerPrefs.SetInt("CameraType", value); } }
    /// <summary>
    /// A new player gets ControlType 1 and CameraType 0.
    /// </summary>
    public int ControlType { get { return PlayerPrefs.GetInt("ControlType", 1); } set { PlayerPrefs.SetInt("ControlType", value); } }

    /// <summary>
    /// Also applied to the playing music at once.
    /// </summary>
    public float MusicVolume
    {
        get { return PlayerPrefs.GetFloat("MusicVolume", 1); }
        set
        {
            PlayerPrefs.SetFloat("MusicVolume", value);
            // SoundManager.Instance is set only in that component's Awake. Before then, the value
            // is only saved, and SoundManager.Start applies it.
            if (SoundManager.Instance != null)
            {
                SoundManager.Instance.musicAudioCSource.volume = value;
            }
        }
    }

    /// <summary>
    /// No source is updated here. PlayAudio reads this value for each effect it plays.
    /// </summary>
    public float SoundVolume { get { return PlayerPrefs.GetFloat("SoundVolume", 1); } set { PlayerPrefs.SetFloat("SoundVolume", value); } }
    public int RateNum { get { return PlayerPrefs.GetInt("RateNum", 0); } set { PlayerPrefs.SetInt("RateNum", value); } }
}
