using UnityEngine;

public class GameContext : MonoBehaviour
{
    public static GameContext gameContext;
    /// <summary>
    /// The car models; the index is the car id.
    /// </summary>
    public GameObject[] prefabs;

    void Awake()
    {
        gameContext = this;
    }
}
