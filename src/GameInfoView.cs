/*
 * Copies the race HUD's Text and Image elements from the view's dictionaries into public fields,
 * so other code can write to them directly, then attaches its presenter. Show fills in the best
 * lap time and the lap and car totals. ShowLimitTime formats a star time limit and reveals the
 * matching star label.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameInfoView:ViewMono {

    Vector3 propPos;
    Vector3 propScale;

    [HideInInspector]
    public Image imgFuel;

    [HideInInspector]
    public Text txtCurrentSpeed;
    
    string txtLapNum = "txtLapNum";
    [HideInInspector]
    public Text txtCarsNum;

    [HideInInspector]
    public Text txtRank;
    [HideInInspector]
    public Text txtLap;
    [HideInInspector]
    public Text txtMinute;
    [HideInInspector]
    public Text txtSecond;
    [HideInInspector]
    public Text txtMilliSecond;
    [HideInInspector]
    public Text txtBestMinute;
    [HideInInspector]
    public Text txtBestSecond;
    [HideInInspector]
    public Text txtBestMilliSecond;

    string txtThreeStar = "txtThreeStar";
    string txtTwoStar = "txtTwoStar";
    string txtOneStar = "txtOneStar";

    [HideInInspector]
    public Text txtFlyTime;
    [HideInInspector]
    public Text txtSafeTime;
    [HideInInspector]
    public Text txtFullTime;


    protected override void Awake()
    {
        base.Awake();
        // The fields are read from ImgDict and TextDict after base.Awake, and the presenter is
        // added only after all of them are set.
        imgFuel = ImgDict["imgFuel"];
        txtCurrentSpeed = TextDict["txtCurrentSpeed"];

        txtRank = TextDict["txtRank"];
		txtCarsNum=TextDict["txtCarsNum"];

        txtLap = TextDict["txtLap"];
        txtMinute = TextDict["txtMinute"];
        txtSecond=TextDict["txtSecond"];
        txtMilliSecond=TextDict["txtMilliSecond"];
        txtBestMinute = TextDict["txtBestMinute"];
        txtBestSecond = TextDict["txtBestSecond"];
        txtBestMilliSecond = TextDict["txtBestMilliSecond"];

        txtSafeTime = TextDict["txtSafeTime"];
        txtFlyTime = TextDict["txtFlyTime"];
        txtFullTime = TextDict["txtFullTime"];

        gameObject.AddComponent<GameInfoViewPresenter>();
    }
	public void Show(float min,float second,float millisecond,int lap,int carNum,int lapNum)
    {
        // Each part of the best time is padded to two digits, so 1, 5 and 7 read 01:05:07.
        txtBestMinute.text = min.ToString("00")+":";
        txtBestSecond.text = second.ToString("00")+":";
        txtBestMilliSecond.text = millisecond.ToString("00");

        // carNum and lapNum get a leading slash so they read as totals, for example /8.
        txtCarsNum.text = "/" + carNum;
        TextDict[txtLapNum].text ="/"+ lapNum;
        txtLap.text = lap.ToString();
    }

	public void ShowLimitTime(float time,int index)
    {
        //30 = 30s;1:30 = 60 + 30
        int min = (int)time / 60;
        float second = time - min * 60;
        int sec = (int)second;
        // Example: 90.5 s gives min 1, second 30.5, sec 30 and mill 50, shown as 01:30:50. The
        // last field is hundredths of a second.
        int mill = (int)((second - sec) * 100);
        // index selects the star label for 3, 2 or 1 stars. Any other value shows nothing.
        switch (index)
        {
            case 3:
                TextDict[txtThreeStar].text = min.ToString("00") + ":" + sec.ToString("00") + ":" + mill.ToString("00");
                TextDict[txtThreeStar].gameObject.SetActive(true);
                break;
            case 2:
                TextDict[txtTwoStar].text = min.ToString("00") + ":" + sec.ToString("00") + ":" + mill.ToString("00");
                TextDict[txtTwoStar].gameObject.SetActive(true);
                break;
            case 1:
                TextDict[txtOneStar].text = min.ToString("00") + ":" + sec.ToString("00") + ":" + mill.ToString("00");
                TextDict[txtOneStar].gameObject.SetActive(true);
                break;
        }
    }
}
