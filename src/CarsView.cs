/*
 * Drives the car garage screen. Named button clicks become ViewEvent messages through
 * OnSendMessage, and a presenter attached in Awake calls the public update methods to redraw
 * coins, tickets, stars, the selected car's stats and its upgrade costs. The 3D car model is
 * created under CarPos and destroyed when the car changes or the panel hides. Side panels for
 * upgrades, colors, the bonus and daily sign-in are toggled against each other and against the car
 * holder. The sign-in countdown keeps h, m, s and dayNum as shared state: CalculateTime seeds them
 * and the UpdateSignTime coroutine counts them down each second.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CarsView:ViewMono {

    /// <summary>
    /// Button GameObject names. HandButton switches on btn.name, so these strings must match the
    /// scene object names, and they also serve as ButtonDict keys.
    /// </summary>
    public const string btnNext = "btnNext";
    public const string btnNextCar = "btnNextCar";
    public const string btnPreCar = "btnPreCar";
    public const string btnBuyCar = "btnBuyCar";

    public const string btnColorClose = "btnColorClose";
    public const string btnUpSpeed = "btnUpSpeed";
    public const string btnUpBrake = "btnUpBrake";
    public const string btnUpFuel = "btnUpFuel";
    public const string btnUpAcc = "btnUpAcc";
    public const string btnColor = "btnColor";
    public const string btnUp = "btnUp";
    public const string btnShare = "btnShare";
    public const string btnRank = "btnRank";
    public const string btnLevel="btnLevel";
    public const string btnSet = "btnSet";
    public const string btnTG = "btnTG";

    public const string btnBonus="btnBonus";

	public const string btnBonusStart="btnBonusStart";

    public const string btnColor1 = "btnColor1";
    public const string btnColor2 = "btnColor2";
    public const string btnColor3 = "btnColor3";
    public const string btnColor4 = "btnColor4";
    public const string btnColor5 = "btnColor5";
    public const string btnColor6 = "btnColor6";
    public const string btnColor7 = "btnColor7";
    public const string btnColor8 = "btnColor8";
    public const string btnColor9 = "btnColor9";
    public const string btnColor10 = "btnColor10";

	public const string btnApplyColor="btnApplyColor";

	public const string btnRate="btnRate";

    /// <summary>
    /// Keys into TextDict for the labels that the update methods rewrite. Each one must name a Text
    /// the view holds.
    /// </summary>
    string txtPlayerCoins = "txtPlayerCoins";
    string txtPlayerTickets = "txtPlayerTickets";
    string txtTickets = "txtTickets";
    string txtCarCoin = "txtCarCoin";
    string txtCarName = "txtCarName";
    string txtMaxSpeed = "txtMaxSpeed";
    string txtPlayerStars = "txtPlayerStars";

    string txtAcc = "txtAcc";
    string txtBrake = "txtBrake";
    string txtMaxFuel = "txtMaxFuel";    

    string txtAccUpCoins = "txtAccUpCoins";
    string txtLevelAcc = "txtLevelAcc";
    string txtCurrentAcc = "txtCurrentAcc";
    string txtNextAcc = "txtNextAcc";

    string txtLevelFuel = "txtLevelFuel";
    string txtNextFuel = "txtNextFuel";
    string txtCurrentFuel = "txtCurrentFuel";
    string txtFuelUpCoins = "txtFuelUpCoins";

    string txtLevelBrake = "txtLevelBrake";
    string txtCurrentBrake = "txtCurrentBrake";
    string txtNextBrake = "txtNextBrake";
    string txtBrakeUpCoins = "txtBrakeUpCoins";

    string txtCurrentSpeed = "txtCurrentSpeed";
    string txtNextSpeed = "txtNextSpeed";
    string txtLevelSpeed = "txtLevelSpeed";
    string txtSpeedUpCoins = "txtSpeedUpCoins";

    /// <summary>
    /// Fill images for the four stat bars. UpdateInfo scales each one by its own fixed cap.
    /// </summary>
    string imgSpeed = "imgSpeed";
    string imgBrake = "imgBrake";
    string imgFuel = "imgFuel";
    string imgAcc = "imgAcc";

    //Bonus
    string imgBonus = "imgBonus";

    /// <summary>
    /// Shown instead of the level, current, next and cost texts once a stat is fully upgraded.
    /// </summary>
    string Max = "Max";

    string imgUp = "imgUp";
    string imgCarInfo = "imgCarInfo";
    string imgColor = "imgColor";

    string imgLevel = "imgLevel";
        
    /// <summary>
    /// Parent of the displayed car model. It is hidden while the bonus or sign-in panel is open and
    /// shown again when that panel closes.
    /// </summary>
    [SerializeField]
    Transform CarPos;

	public Bonus bonus;

    [HideInInspector]
    public GameObject CurrCarObj;

    /// <summary>
    /// Indexed by the car's level cast to int, so it needs one sprite for each level value.
    /// </summary>
    public Sprite[] carLevel;

    /// <summary>
    /// Lock keeps objLock and objUnLocked in opposite states.
    /// </summary>
    [SerializeField]
    GameObject objLock;
    [SerializeField]
    GameObject objUnLocked;

    /// <summary>
    /// Resting local position of the buy button, captured in Start. Lock slides the button back to
    /// it from 200 units below.
    /// </summary>
    Vector3 btnBuyCarPos;
    RectTransform btnBuyCarRct;



	/// <summary>
	/// Must run before Lock is first set to true, because that path reads btnBuyCarRct and
	/// btnBuyCarPos.
	/// </summary>
	void Start(){
		btnBuyCarRct=ButtonDict[btnBuyCar].GetComponent<RectTransform>();
		btnBuyCarPos = btnBuyCarRct.localPosition;
	}

    protected override void Awake()
    {
        base.Awake();
        // Attaches the presenter component at runtime, after base.Awake.
        gameObject.AddComponent<CarsViewPresenter>();

    }
    /// <summary>
    /// True disables the Next button and shows objLock. False re-enables Next and shows
    /// objUnLocked.
    /// </summary>
    public bool Lock {
        set {
            ButtonDict[btnNext].interactable = !value;
            // Returns early when objLock already shows value and objUnLocked shows its opposite,
            // so the buy button animation replays only on a real change. btnNext is still updated
            // on every set.
            if(value == objLock.activeSelf  && value != objUnLocked.activeSelf) return;
            if (value)
            {            
				// Drops the buy button 200 units below its resting spot, then animates it back
				// over 0.3 s with no delay.
				btnBuyCarRct.localPosition = new Vector3(btnBuyCarPos.x, btnBuyCarPos.y - 200,btnBuyCarPos.z);
				UIAnimation.Instance.TransformPosition(btnBuyCarRct, btnBuyCarRct.localPosition, btnBuyCarPos, 0.3f, 0f);



                objLock.SetActive(true);
                objUnLocked.SetActive(false);
            }
            else
            {
                
                objUnLocked.SetActive(true);
                objLock.SetActive(false);
            }
        }
    }
    /// <summary>
    /// The base class gets the first chance at each click, and the switch runs only if base did not
    /// handle it. Afterwards the method returns true, even for names that match no case.
    /// </summary>
    protected override bool HandButton(GameObject btn)
    {
		if (base.HandButton (btn)) {
			return true;
		}
        switch (btn.name)
        {

            // Back closes the innermost open panel first: bonus, then color. ViewEvent.Back is
            // sent only when neither panel is open.
            case "btnBack":
                if (ImgDict[imgBonus].gameObject.activeSelf) {
                    ImgDict[imgBonus].gameObject.SetActive(false);
                    CarPos.gameObject.SetActive(true);
                } else if (ImgDict[imgColor].gameObject.activeSelf)
                {
                    // ColorRest reverts the color preview, and OnBtnShowColor then hides the color
                    // panel, which is active on this path. Car info and the unlocked controls
                    // return because btnColor had hidden them.
                    OnSendMessage(ViewEvent.ColorRest, null);
                    OnBtnShowColor();
                    ImgDict[imgCarInfo].gameObject.SetActive(true);
                    objUnLocked.gameObject.SetActive(true);
                }
                else {
                    OnSendMessage(ViewEvent.Back, null);
                }
                   
                break;
            case btnNext:
                OnSendMessage(ViewEvent.Next, null);
                break;
            case btnNextCar:
                OnSendMessage(ViewEvent.NextCar, null);
                break;
            case btnPreCar:
                OnSendMessage(ViewEvent.PreCar, null);
                break;
            case btnBuyCar:
                OnSendMessage(ViewEvent.BuyCar, null);
                break;
            case "btnGetFree":
                OnSendMessage(ViewEvent.FreeCoins, null);
                break;
            case "btnGetFreeCoins":
                OnSendMessage(ViewEvent.FreeCoins, null);
                break;
            case "btnGetFreeTicket":
                OnSendMessage(ViewEvent.FreeTickets, null);
                break;
			// The Upgrade payload selects the stat: 0 speed, 1 brake, 2 fuel, 3 acceleration.
			case btnUpSpeed:
                OnSendMessage(ViewEvent.Upgrade, 0);
                break;
			case btnUpBrake:
                OnSendMessage(ViewEvent.Upgrade, 1); 
                break;
			case btnUpFuel:
                OnSendMessage(ViewEvent.Upgrade, 2); 
                break;
			case btnUpAcc:
                OnSendMessage(ViewEvent.Upgrade, 3);
                break;
            // Opening the color panel hides car info and the unlocked controls. Apply stays
            // disabled until a swatch is picked.
            case btnColor:
                ImgDict[imgCarInfo].gameObject.SetActive(false);
                objUnLocked.gameObject.SetActive(false);
				ButtonDict[btnApplyColor].interactable = false;
                OnSendMessage(ViewEvent.ShowColor, null);
                break;
            case btnUp:
                OnBtnShowUp();
                break;
            // Each swatch enables Apply and sends its own Image color as the preview color, so the
            // swatch colors come from the scene, not from code.
            case btnColor1:
				ButtonDict [btnApplyColor].interactable = true;
                OnSendMessage(ViewEvent.ChangeColor,ButtonDict[btnColor1].GetComponent<Image>().color);
                break;
            case btnColor2:
				ButtonDict [btnApplyColor].interactable = true;
                OnSendMessage(ViewEvent.ChangeColor, ButtonDict[btnColor2].GetComponent<Image>().color);
                break;
            case btnColor3:
				ButtonDict [btnApplyColor].interactable = true;
                OnSendMessage(ViewEvent.ChangeColor, ButtonDict[btnColor3].GetComponent<Image>().color);
                break;
            case btnColor4:
				ButtonDict [btnApplyColor].interactable = true;
                OnSendMessage(ViewEvent.ChangeColor, ButtonDict[btnColor4].GetComponent<Image>().color);
                break;
            case btnColor5:
				ButtonDict [btnApplyColor].interactable = true;
                OnSendMessage(ViewEvent.ChangeColor, ButtonDict[btnColor5].GetComponent<Image>().color);
                break;
            case btnColor6:
				ButtonDict [btnApplyColor].interactable = true;
                OnSendMessage(ViewEvent.ChangeColor, ButtonDict[btnColor6].GetComponent<Image>().color);
                break;
            case btnColor7:
				ButtonDict [btnApplyColor].interactable = true;
                OnSendMessage(ViewEvent.ChangeColor, ButtonDict[btnColor7].GetComponent<Image>().color);
                break;
            case btnColor8:
				ButtonDict [btnApplyColor].interactable = true;
                OnSendMessage(ViewEvent.ChangeColor, ButtonDict[btnColor8].GetComponent<Image>().color);
                break;
            case btnColor9:
				ButtonDict [btnApplyColor].interactable = true;
                OnSendMessage(ViewEvent.ChangeColor, ButtonDict[btnColor9].GetComponent<Image>().color);
                break;
            case btnColor10:
				ButtonDict [btnApplyColor].interactable = true;
                OnSendMessage(ViewEvent.ChangeColor, ButtonDict[btnColor10].GetComponent<Image>().color);
                break;
			case btnApplyColor:
				OnSendMessage (ViewEvent.ApplyColor, null);
			break;
			case btnRate:
				OnSendMessage (ViewEvent.Rate, null);
				break;
            case btnShare:
                OnSendMessage(ViewEvent.Share, null);
                break;
            case btnRank:
                OnSendMessage(ViewEvent.Rank, null); 
                break;
            case btnLevel:
                OnSendMessage(ViewEvent.Achievement, null);
                break;
            case btnSet:
                OnSendMessage(ViewEvent.Set, null); 
                break;
            case btnTG:                
                OnSendMessage(ViewEvent.Game2, null);
                break;
            // Each sign button sends its slot index with ViewEvent.Sign and closes the sign panel
            // through OnBtnSign.
            case "btnSign0":
                OnSendMessage(ViewEvent.Sign, 0);
                OnBtnSign();
                break;
            case "btnSign1":
                OnBtnSign();
                OnSendMessage(ViewEvent.Sign, 1);
                break;
            case "btnSign2":
                OnBtnSign();
                OnSendMessage(ViewEvent.Sign, 2);
                break;
            case "btnSign3":
                OnBtnSign();
                OnSendMessage(ViewEvent.Sign, 3);
                break;
            case "btnSign4":
                OnBtnSign();
                OnSendMessage(ViewEvent.Sign, 4);
                break;
            case "btnSignClose":
                OnBtnSign();
                break;
            // btnBonus and btnBonusBack only toggle the bonus panel here. btnBonusStart is the one
            // that reaches the presenter.
            case btnBonus:
                ShowBonus(true);
                break;
            case "btnBonusBack":
                ShowBonus(false);
                break;
            case btnBonusStart:
                OnSendMessage(ViewEvent.Bonus, null);
                break;
        }
        return true;
    }
    //刷新interface
    public void UpdatePlayerCoin(int coin)
    {
        TextDict[txtPlayerCoins].text = coin.ToString();
    }
    public void UpdatePlayerTickets(int tickets)
    {
        // Tickets are shown in two labels, and both are set to the same value.
        TextDict[txtPlayerTickets].text = tickets.ToString();
        TextDict[txtTickets].text = tickets.ToString();
    }
    public void UpdatePlayerStars(int star)
    {
        TextDict[txtPlayerStars].text = star.ToString();
    }
    //刷新数据
    public void ShowCar(int id)
    {
        // Replaces any displayed model with a fresh instance of prefabs[id], so id must be a valid
        // index into that array.
        DestroyCar();
        CurrCarObj = Instantiate(GameContext.gameContext.prefabs[id]);

        // Made kinematic so physics and gravity leave the model still while it is on display.
        CurrCarObj.GetComponent<Rigidbody>().isKinematic = true;

        // With worldPositionStays false the model takes CarPos's local space. Scale and position
        // are then reset so it sits exactly on CarPos at unit scale.
        CurrCarObj.transform.SetParent(CarPos, false);
        CurrCarObj.transform.localScale = Vector3.one;
        CurrCarObj.transform.localPosition = Vector3.zero;
    }
    public void ActiveDown()
    {
        // Activates the car holder only if it is inactive. DisActiveDown is the inverse.
        if (!CarPos.gameObject.activeSelf) CarPos.gameObject.SetActive(true);
    }
    public void DisActiveDown()
    {
        if (CarPos.gameObject.activeSelf) CarPos.gameObject.SetActive(false);
    }
    public void UpdateInfo(Car car)
    {
        // Redraws all car details, closes the upgrade and color panels, shows the info panel, and
        // applies the lock state last.
        UpdateTextCarInfo(car);

        // Each bar is the current value over a fixed cap. A max speed of 150 fills 150/300 = 0.5
        // of its bar; brake, fuel and acceleration use 5000, 30 and 8000.
        ImgDict[imgSpeed].fillAmount = car.CurrentMaxSpeed/300f;
        ImgDict[imgBrake].fillAmount = car.CurrentBrake/5000f;
        ImgDict[imgFuel].fillAmount = car.CurrentFuel/30f;
        ImgDict[imgAcc].fillAmount = car.CurrentAcc/8000f;
        ImgDict[imgLevel].sprite = carLevel[(int)car.carLevel];


        ImgDict[imgUp].gameObject.SetActive(false);
        ImgDict[imgColor].gameObject.SetActive(false);
        ImgDict[imgCarInfo].gameObject.SetActive(true);

        Lock = car.Locked;
    }




    public void UpdateTextCarInfo(Car car)
    {
        // Writes the name, the price and the four current stats, then fills the per-stat upgrade
        // rows below.
        TextDict[txtCarName].text = car.name;
        TextDict[txtCarCoin].text = car.price.ToString();
        TextDict[txtMaxSpeed].text = car.CurrentMaxSpeed.ToString();

        TextDict[txtMaxFuel].text = car.CurrentFuel.ToString();
        TextDict[txtBrake].text = car.CurrentBrake.ToString();
        TextDict[txtAcc].text = car.CurrentAcc.ToString();

        // Shows the next level as Lv.(level+1); at max the level text and values read "Max".
        if(!car.SpeedMax)
        {
            TextDict[txtCurrentSpeed].text = car.CurrentMaxSpeed.ToString();
            TextDict[txtNextSpeed].text = car.NextMaxSpeed.ToString();
            TextDict[txtLevelSpeed].text = "Lv."+(car.SpeedLevel + 1);
            TextDict[txtSpeedUpCoins].text = car.NextSpeedCoins.ToString();
        }
        else
        {
            TextDict[txtLevelSpeed].text = Max;
            TextDict[txtCurrentSpeed].text = Max;
            TextDict[txtNextSpeed].text = Max;           
            TextDict[txtSpeedUpCoins].text = Max;
        }
        if (!car.BrakeMax)
        {
            TextDict[txtLevelBrake].text = "Lv."+(car.BrakeLevel + 1);
            TextDict[txtCurrentBrake].text = car.CurrentBrake.ToString();
            TextDict[txtNextBrake].text = car.NextBrake.ToString();
            TextDict[txtBrakeUpCoins].text = car.NextBrakeCoins.ToString();
        }
        else
        {
            TextDict[txtLevelBrake].text = Max;
            TextDict[txtCurrentBrake].text = Max;
            TextDict[txtNextBrake].text = Max;
            TextDict[txtBrakeUpCoins].text = Max;
        }
        if(!car.FuelMax)
        {
            TextDict[txtLevelFuel].text = "Lv."+(car.FuelLevel + 1);
            TextDict[txtCurrentFuel].text = car.CurrentFuel.ToString();
            TextDict[txtNextFuel].text = car.NextFuel.ToString();
            TextDict[txtFuelUpCoins].text = car.NextFuelCoins.ToString();
        }
        else
        {
            TextDict[txtLevelFuel].text = Max;
            TextDict[txtCurrentFuel].text = Max;
            TextDict[txtNextFuel].text = Max;
            TextDict[txtFuelUpCoins].text = Max;
        }
        if(!car.AccMax)
        {
            TextDict[txtLevelAcc].text ="Lv."+ (car.AccLevel + 1);
            TextDict[txtCurrentAcc].text = car.CurrentAcc.ToString();
            TextDict[txtNextAcc].text = car.NextAcc.ToString();
            TextDict[txtAccUpCoins].text = car.NextAccCoins.ToString();
        }
        else
        {
            TextDict[txtLevelAcc].text = Max;
            TextDict[txtCurrentAcc].text = Max;
            TextDict[txtNextAcc].text = Max;
            TextDict[txtAccUpCoins].text = Max;
        }
    }

    public void DestroyCar()
    {
        // The reference is cleared after Destroy, so a second call, or the next ShowCar, finds
        // nothing to destroy.
        if (null != CurrCarObj)
        {
            Destroy(CurrCarObj);
            CurrCarObj = null;
        }
    }
    public override void ShowPanel()
    {
        // Showing the panel reactivates the car holder. Hiding destroys the model before it hides
        // the holder and the panel, so the next show needs ShowCar again.
        base.ShowPanel();
        ActiveDown();
    }
    public override void HidePanel()
    {
        DestroyCar();
        DisActiveDown();
        base.HidePanel();
    }
    /// <summary>
    /// Toggles the upgrade panel. Opening it also closes the color panel, so both are never open
    /// together; closing it leaves the color panel as it is.
    /// </summary>
    void OnBtnShowUp()
    {
        if (ImgDict[imgUp].gameObject.activeSelf)
        {
            ImgDict[imgUp].gameObject.SetActive(false);
        }
        else
        {
            ImgDict[imgUp].gameObject.SetActive(true);
            ImgDict[imgColor].gameObject.SetActive(false);
        }
    }
    public void OnBtnShowColor()
    {
        // A plain toggle of the color panel that leaves every other panel as it is.
        if (ImgDict[imgColor].gameObject.activeSelf)
        {
            ImgDict[imgColor].gameObject.SetActive(false);

        }
        else
        {
            ImgDict[imgColor].gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Countdown state shared by CalculateTime and UpdateSignTime. h, m and s hold the time left
    /// before the next slot, and dayNum is the slot being counted for.
    /// </summary>
    DateTime now;
    int h;
    int m;
    int s;
    int dayNum;
    public void OnBtnSign() {
        CarPos.gameObject.SetActive(true);
        ImgDict["imgSign"].gameObject.SetActive(false);
        // Closes the sign panel and restores the car holder. StopCoroutine with a string stops
        // only coroutines that were started with the same string overload of StartCoroutine.
        StopCoroutine("UpdateSignTime");
    }
    /// <summary>
    /// num is the count of slots already claimed. Every claim button starts hidden; slots below num
    /// show their claimed mark and the rest show a timer text. For example, num 2 marks slots 0 and
    /// 1 and shows timers on 2 and 3.
    /// </summary>
    public void ShowSign(int num,bool dayPassed,DateTime last) {
        CarPos.gameObject.SetActive(false);
        ImgDict["imgSign"].gameObject.SetActive(true);
        for (int i = 0; i < 4; i++) {
            ButtonDict["btnSign" + i].gameObject.SetActive(false);
            TextDict["txtSign" + i].gameObject.SetActive(false);
            if (i < num) {
                ImgDict["imgGetSign" + i].gameObject.SetActive(true);
            }
            else {
                TextDict["txtSign" + i].gameObject.SetActive(true);
            }
        }
        // With nothing claimed yet, the first slot can be claimed at once, without any countdown.
        if (num == 0) {
            ButtonDict["btnSign0"].gameObject.SetActive(true);
        }
        CalculateTime(last,num);
    }
    public void CalculateTime(DateTime last,int num) {
        // With num above 3 nothing is left to count and the shared state stays unchanged.
        // Otherwise, if a full day has passed since last, slot num becomes claimable; if not, h, m
        // and s are set to the time left until last's clock time on the next day.
        if(num > 3) return;
        dayNum = num;
        now = DateTime.Now;
        if ((now - last).Days >= 1) {
            ButtonDict["btnSign" + num].gameObject.SetActive(true);
        }else {
            // Example: with last 10:20:30 and now 15:10:00, h is 24 - 15 + 10 = 19, m is 20 - 10 =
            // 10 and s is 30 - 0 = 30, and 15:10:00 plus 19:10:30 reaches 10:20:30 the next day.
            if (now.Hour > last.Hour) {
                h = 24 - now.Hour + last.Hour;
            }
            else if(now.Hour < last.Hour) {
                // When now's hour is earlier than last's, only the hour gap is taken here. The
                // minute and second steps below adjust it.
                h = last.Hour - now.Hour;
            }
            else {
                // Same hour: a full 24 hours before the minute and second borrows when now is at or
                // past last's clock time, else less than an hour is left.
                h = now.TimeOfDay < last.TimeOfDay ? 0 : 24;
            }
            // Borrowing an hour: now 15:40 against last 10:20 gives h 19, then m = 60 - 40 + 20 =
            // 40 and h 18.
            if (now.Minute > last.Minute) {
                m = 60 - now.Minute + last.Minute;
                h--;
            }
            else {
                m = last.Minute - now.Minute;
            }
            // A seconds borrow takes one from m. If m falls below zero it wraps to 59 and takes
            // one from h.
            if (now.Second > last.Second) {
                s = 60 - now.Second + last.Second;
                m--;
                if(m < 0) {
                    m = 59;
                    h--;
                }
            }
            else {
                s = last.Second - now.Second;
            }    
            
        }
    }
    /// <summary>
    /// Runs once per second in an endless loop until it is stopped, as OnBtnSign does. Each pass
    /// writes the timers first, then decrements s, borrowing into m and h.
    /// </summary>
    public IEnumerator UpdateSignTime() {
        while (true) {
            for(int i = dayNum;i < 4; i++) {
                // Each later slot adds 24 hours. With dayNum 1 and 19:10:30 left, slot 1 reads
                // 19:10:30, slot 2 reads 43:10:30 and slot 3 reads 67:10:30.
                TextDict["txtSign"+i].text = (24 * (i - dayNum) + h).ToString("00") + ":" + m.ToString("00") + ":" + s.ToString("00");
            }
            s--;
            if(s < 0) {
                s = 59;
                m--;
                if(m < 0) {
                    m = 59;
                    h--;
                    // Once h drops below zero the wait is over: the claim button for dayNum
                    // appears and the timer texts for slots 0 through dayNum are hidden.
                    if (h < 0 && dayNum < 4) {
                        ButtonDict["btnSign"+dayNum].gameObject.SetActive(true);
                        for (int i = 0; i <= dayNum; i++) {
                            TextDict["txtSign" + i].gameObject.SetActive(false);
                        }
                    }
                }
            }
            yield return new WaitForSeconds(1);            
        }
    }
    private void ShowBonus(bool isShow)
    {        
        // The bonus panel and the car holder are always set to opposite states.
        if (isShow) {
            CarPos.gameObject.SetActive(false);
            ImgDict[imgBonus].gameObject.SetActive(true);
        }
        else {
            CarPos.gameObject.SetActive(true);
            ImgDict[imgBonus].gameObject.SetActive(false);
        }
    }

}
