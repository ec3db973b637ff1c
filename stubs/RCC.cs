// A plain stand-in of the car physics asset's camera and car controller: they hold the mode and
// the inputs that the game hands them and log each change; nothing drives or films a car here.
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
    CameraMode mode;

    public CameraMode cameraMode
    {
        get { return mode; }
        set
        {
            mode = value;
            Debug.Log("RCC_Camera.cameraMode " + value);
        }
    }

    void Awake()
    {
        Instance = this;
    }
}

public class RCC_CarControllerV3 : MonoBehaviour
{
    public AudioSource engineSoundOn;
    float steer;
    float brake;

    public float steerInput
    {
        get { return steer; }
        set { steer = Changed("steerInput", steer, value); }
    }

    public float brakeInput
    {
        get { return brake; }
        set { brake = Changed("brakeInput", brake, value); }
    }

    static float Changed(string input, float before, float value)
    {
        if (before != value)
        {
            Debug.Log("RCC_CarControllerV3." + input + " " + value);
        }
        return value;
    }
}
