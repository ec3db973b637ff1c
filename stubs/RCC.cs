// A plain stand-in of the car physics asset's camera and car controller: they hold the mode and
// the inputs that the game hands them; nothing drives or films a car here.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
    public enum CameraMode
    {
        TPS,
        FPS,
        WHEEL
    }

    public static RCC_Camera Instance;
    public CameraMode cameraMode;

    void Awake()
    {
        Instance = this;
    }
}

public class RCC_CarControllerV3 : MonoBehaviour
{
    public AudioSource engineSoundOn;
    public float steerInput;
    public float brakeInput;
}
