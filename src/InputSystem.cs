using UnityEngine;

/// <summary>
/// Holds the race controls' state and hands it to the player car every frame.
/// </summary>
public class InputSystem : MonoBehaviour
{
    public static InputSystem inputSystem;
    public bool left;
    public bool right;
    public GameObject tiltControl;
    public GameObject buttonControl;
    public GameObject wheelControl;

    bool brake;

    void Awake()
    {
        inputSystem = this;
    }

    void Start()
    {
        SwitchController(SetManager.Instance.ControlType);
    }

    void Update()
    {
        GameMgr.Instance.playerCarControll.steerInput = left == right ? 0 : (left ? -1 : 1);
        GameMgr.Instance.playerCarControll.brakeInput = brake ? 1 : 0;
    }

    public void Brake(bool flag)
    {
        brake = flag;
    }

    /// <summary>
    /// Shows the control set of type (0 tilt, 1 buttons, 2 wheel) and hides the others.
    /// </summary>
    public void SwitchController(int type)
    {
        tiltControl.SetActive(type == 0);
        buttonControl.SetActive(type == 1);
        wheelControl.SetActive(type == 2);
    }
}
