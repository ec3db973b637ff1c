/*
 * Drives the car selection screen: it shows the current car, cycles to the previous or next car,
 * sells unlocks, upgrades four stats, previews and buys paint, starts the bonus game and handles
 * the daily sign-in reward. Button events from CarsView arrive in Execute, which dispatches to
 * these methods and then plays a click. Car data lives in CarManager, and coins, tickets and
 * sign-in time live in PlayerManager; after each change the matching label is refreshed through
 * ViewComponent. ShowCar caches the displayed car's PlayShare in playShare, so a car must be shown
 * before any color event reaches this presenter.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class CarsViewPresenter : ViewPresenterMono<CarsViewPresenter, CarsView>
{
    /// <summary>
    /// Set by ShowCar from the displayed car object; ShowCarColor and the ChangeColor event write
    /// to its bodyMaterial, so both need ShowCar to have run first.
    /// </summary>
    private PlayShare playShare;
    public int carid;

    public override void ShowPanel()
    {
        base.ShowPanel();
        GameMgr.Instance.GameState = GameState.CARSSELECT;

        // Shown first so that playShare points at the current car before any color event can
        // arrive.
        ShowCurrCar();
        UpdateCoin();
        UpdateTickets();
        ViewComponent.UpdatePlayerStars(PlayerManager.Instance.Star);
        if (SoundManager.Instance != null)
        {
            // The background track is switched only when a different clip is loaded, so returning
            // to this screen does not restart music that is already playing.
            if (SoundManager.Instance.musicAudioCSource.clip.name != "BGM0")
            {
                SoundManager.Instance.PlayBGM("BGM0");
            }
        }
        // MenuViewPresenter.ShowPanel checks this flag: once it is true, the menu shows itself
        // instead of redirecting to this screen.
        GameMgr.Instance.menuBack = true;
        // isShowSign is set inside ShowSign, so the sign panel opens automatically only on the
        // first ShowPanel while the flag is still false.
        if (!GameMgr.Instance.isShowSign)
        {
            ShowSign();
        }
    }

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Back:
                HidePanel();
                ViewPresenterMono<MenuViewPresenter, MenuView>.Instance.ShowPanel();
                break;
            case ViewEvent.Next:
                ViewPresenterMono<MapViewPresenter, MapView>.Instance.ShowSelectGameLevel();
                break;
            case ViewEvent.PreCar:
                ShowPreCar();
                break;
            case ViewEvent.NextCar:
                ShowNextCar();
                break;
            case ViewEvent.BuyCar:
                BuyCar();
                break;
            case ViewEvent.FreeCoins:
                // The reward kind is stored in GameMgr.gt before GetFreeCoint runs; FreeTickets
                // below makes the same call with a different type.
                GameMgr.gt = AdGetType.Coins;
                GameManager.GetFreeCoint();
                break;
            case ViewEvent.FreeTickets:
                GameMgr.gt = AdGetType.Tickets;
                GameManager.GetFreeCoint();
                break;
            case ViewEvent.ColorRest:
                ShowCarColor();
                break;
            case ViewEvent.ShowColor:
                ShowColorPanel();
                break;
            case ViewEvent.ChangeColor:
                // This is only a preview: the material and CarManager.currentColor change, but
                // currentCar.color stays the same until ApplyColor charges for it, and ColorRest
                // restores it.
                Color color = (Color)o;
                playShare.bodyMaterial.SetColor("_DiffuseColor", color);
                CarManager.Instance.currentColor = color;
                break;
            case ViewEvent.ApplyColor:
                ApplyColor();
                break;
            case ViewEvent.Upgrade:
                // The payload is the upgrade button index, 0 to 3; see Upgrade.
                Upgrade((int)o);
                break;
            case ViewEvent.Bonus:
                BonusStart();
                break;
            case ViewEvent.Rate:
                GameManager.RateGame();
                break;
            case ViewEvent.Share:
                GameManager.ShareOther();
                break;
            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.Star, 1);
                break;
            case ViewEvent.Achievement:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.Star);
                break;
            case ViewEvent.Set:
                ViewPresenterMono<SetViewPresenter, SetView>.Instance.ShowSetting();
                break;
            case ViewEvent.Game2:
                GameManager.OpenDownload("com.example.game2");
                break;
            case ViewEvent.Sign:
                // The payload is the reward index passed on to GetSignAward.
                GetSignAward((int)o);
                break;
        }

        // Runs after every event, including values with no matching case.
        SoundManager.Instance.PlayAudio("click");
    }
    /// <summary>
    /// init car that current play
    /// </summary>
    public void ShowCurrCar()
    {
        ShowCar(CarManager.Instance.currentCar.id, CarManager.Instance.currentCar);

        CarManager.Instance.currentColor = CarManager.Instance.currentCar.color;
    }
    /// <summary>
    /// show next car
    /// </summary>
    private void ShowNextCar()
    {
        // C# evaluates arguments left to right, so currentCar is read after GetNextCar has been
        // called, and the info shown is whatever currentCar holds at that point.
        ShowCar(CarManager.Instance.GetNextCar().id, CarManager.Instance.currentCar);

        CarManager.Instance.currentColor = CarManager.Instance.currentCar.color;
    }
    /// <summary>
    /// show pre car
    /// </summary>
    private void ShowPreCar()
    {
        // As in ShowNextCar, GetPreCar runs before currentCar is read for the second argument.
        ShowCar(CarManager.Instance.GetPreCar().id, CarManager.Instance.currentCar);

        CarManager.Instance.currentColor = CarManager.Instance.currentCar.color;
    }

    /// <summary>
    /// show car which carid == id
    /// </summary>
    /// <param name="id">car id</param>
    /// <param name="carInfo">car info</param>
    private void ShowCar(int id, Car carInfo)
    {
        // The view shows the model first, so CurrCarObj refers to this car when its PlayShare is
        // looked up on the next line.
        ViewComponent.ShowCar(id);
        playShare = ViewComponent.CurrCarObj.GetComponent<PlayShare>();

        // Repaints the new model with the car's saved color, which drops any unsaved preview.
        ShowCarColor();

        ViewComponent.UpdateInfo(carInfo);
    }
    /// <summary>
    /// show car color that current play
    /// </summary>
    public void ShowCarColor()
    {
        // Resets both the material and the preview color to the stored color, so an ApplyColor
        // with no new pick saves that same color again.
        playShare.bodyMaterial.SetColor("_DiffuseColor", CarManager.Instance.currentCar.color);
        CarManager.Instance.currentColor = CarManager.Instance.currentCar.color;
    }
    /// <summary>
    /// update coin
    /// </summary>
    public void UpdateCoin()
    {
        ViewComponent.UpdatePlayerCoin(PlayerManager.Instance.player.Coins);
    }

    public void UpdateTickets()
    {
        ViewComponent.UpdatePlayerTickets(PlayerManager.Instance.player.Tickets);
    }
    /// <summary>
    /// update lock state
    /// </summary>
    private void UpdateCurrLock()
    {
        // Copies the car's Locked flag into the view so the lock display matches after a purchase.
        ViewComponent.Lock = CarManager.Instance.currentCar.Locked;
    }
    /// <summary>
    /// buy a car
    /// if current coins < currentCarPrice
    /// show can not buy
    /// else 
    /// lock = false
    /// player.Coins -= currentCarPrice
    /// </summary>
    private void BuyCar()
    {
        // Uses a strict less-than, so a balance equal to the price is enough; for example, 3000
        // coins buys a 3000-coin car and leaves 0.
        if (PlayerManager.Instance.player.Coins < CarManager.Instance.currentCar.price)
        {
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("NOT Enough Coins");
            return;
        }

        // The car is unlocked and the view refreshed before the price is subtracted and the coin
        // label updated.
        CarManager.Instance.currentCar.Locked = false;
        UpdateCurrLock();
        PlayerManager.Instance.player.Coins = PlayerManager.Instance.player.Coins - CarManager.Instance.currentCar.price;
        UpdateCoin();

        ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Unlock Success");
    }
    /// <summary>
    /// show color panel
    /// if current car lock
    /// show lock and can't show color panel
    /// else 
    /// show
    /// </summary>
    private void ShowColorPanel()
    {
        // Painting is offered only for unlocked cars; a locked car gets a tip and the panel stays
        // closed.
        if (CarManager.Instance.currentCar.Locked)
        {
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Locked");
        }
        else
        {
            ViewComponent.OnBtnShowColor();
        }
    }
    /// <summary>
    /// switch upgrade part
    /// 1.upgrade speed
    /// 2.upgrade  brake
    /// 3.upgrade fule
    /// 4.upgrade acc
    /// </summary>
    /// <param name="i">upgrade button</param>
    private void Upgrade(int i)
    {
        // Indices outside 0 to 3 match no case and do nothing.
        switch (i)
        {
            case 0:
                UpSpeed();
                break;
            case 1:
                UpBrake();
                break;
            case 2:
                UpFuel();
                break;
            case 3:
                UpAcc();
                break;
        }
    }
    /// <summary>
    /// 1.speed up
    /// 2.if current car is lock show lock 
    /// 3.if current level is max show max
    /// 4.Coin--
    /// 5.show upgrade success 
    /// else
    /// show not enough coins
    /// </summary>
    private void UpSpeed()
    {
        // The checks run in order (locked, then maximum level, then payment), so a locked or maxed
        // car never reaches the coin charge.
        if (CarManager.Instance.currentCar.Locked)
        {
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Locked");
            return;
        }

        // Levels run from 0 to 4, so the cost table below is read only at indices 0 to 3.
        if (CarManager.Instance.currentCar.SpeedLevel == 4)
        {
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Highest Level");
            return;
        }
        // The price is the table entry at the current level; for example, at SpeedLevel 2 the cost
        // is maxspeed[2], and on success the level becomes 3.
        if (PlayerManager.Instance.GetCoins(GameData.maxspeed[CarManager.Instance.currentCar.SpeedLevel]))
        {
            // Level, stat text and coin label change only when GetCoins returns true; the label is
            // read back from player.Coins, so it shows whatever balance GetCoins leaves.
            CarManager.Instance.currentCar.SpeedLevel++;
            ViewComponent.UpdateTextCarInfo(CarManager.Instance.currentCar);
            ViewComponent.UpdatePlayerCoin(PlayerManager.Instance.player.Coins);
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Upgrade Success");
        }
        else
        {
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("NOT Enough Coins");
        }
    }
    /// <summary>
    /// Same flow as UpSpeed, using BrakeLevel and the brake cost table.
    /// </summary>
    private void UpBrake()
    {
        if (CarManager.Instance.currentCar.Locked)
        {
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Locked");
            return;
        }
        if (CarManager.Instance.currentCar.BrakeLevel == 4)
        {
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Highest Level");
            return;
        }
        if (PlayerManager.Instance.GetCoins(GameData.brake[CarManager.Instance.currentCar.BrakeLevel]))
        {
            CarManager.Instance.currentCar.BrakeLevel++;
            ViewComponent.UpdateTextCarInfo(CarManager.Instance.currentCar);
            ViewComponent.UpdatePlayerCoin(PlayerManager.Instance.player.Coins);
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Upgrade Success");
        }
        else
        {
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("NOT Enough Coins");
        }
    }
    /// <summary>
    /// Same flow as UpSpeed, using FuelLevel and the fuel cost table.
    /// </summary>
    private void UpFuel()
    {
        if (CarManager.Instance.currentCar.Locked)
        {
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Locked");
            return;
        }
        if (CarManager.Instance.currentCar.FuelLevel == 4)
        {
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Highest Level");
            return;
        }
        if (PlayerManager.Instance.GetCoins(GameData.fuel[CarManager.Instance.currentCar.FuelLevel]))
        {
            CarManager.Instance.currentCar.FuelLevel++;
            ViewComponent.UpdateTextCarInfo(CarManager.Instance.currentCar);
            ViewComponent.UpdatePlayerCoin(PlayerManager.Instance.player.Coins);
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Upgrade Success");
        }
        else
        {
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("NOT Enough Coins");
        }
    }
    /// <summary>
    /// Same flow as UpSpeed, using AccLevel and the acc cost table.
    /// </summary>
    private void UpAcc()
    {
        if (CarManager.Instance.currentCar.Locked)
        {
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Locked");
            return;
        }
        if (CarManager.Instance.currentCar.AccLevel == 4)
        {
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Highest Level");
            return;
        }
        if (PlayerManager.Instance.GetCoins(GameData.acc[CarManager.Instance.currentCar.AccLevel]))
        {
            CarManager.Instance.currentCar.AccLevel++;
            ViewComponent.UpdateTextCarInfo(CarManager.Instance.currentCar);
            ViewComponent.UpdatePlayerCoin(PlayerManager.Instance.player.Coins);
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Upgrade Success");
        }
        else
        {
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("NOT Enough Coins");
        }
    }

    /// <summary>
    /// apply color 
    /// if 500 coins can be paid
    /// save color to playerprefs
    /// show apply success
    /// else 
    /// show not enough coins
    /// </summary>
    public void ApplyColor()
    {
        if (PlayerManager.Instance.GetCoins(500))
        {
            // The key joins the prefix and the car id (car 3 uses STR_COLOR3), so each car keeps
            // its own paint.
            PreviewLabs.PlayerPrefs.SetColor("STR_COLOR" + CarManager.Instance.currentCar.id, CarManager.Instance.currentColor);
            UpdateCoin();

            // currentCar.color is updated after saving, so ShowCarColor and later visits use the
            // paid color.
            CarManager.Instance.currentCar.color = CarManager.Instance.currentColor;

            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Success");
            ViewComponent.UpdateInfo(CarManager.Instance.currentCar);
        }
        else
        {
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("NOT Enough Coins");
        }
    }
    /// <summary>
    /// bonus
    /// </summary>
    public void BonusStart()
    {
        // IsOK is checked first, so a ticket is taken only when the bonus game can start.
        if (ViewComponent.bonus.IsOK && PlayerManager.Instance.GetTickets(1))
        {
            ViewComponent.bonus.StartBonusGame();
            UpdateTickets();
        }
    }
    public void BonusBack()
    {
        if (PlayerManager.Instance.GetTickets(1) && ViewComponent.bonus.IsOK)
        {

        }
    }

    public void UpdateSignTime()
    {
        // The time is stored as six separate fields from local time; ShowSign rebuilds them into a
        // DateTime and CheckTime compares them field by field.
        DateTime now = DateTime.Now;
        PlayerManager.Instance.player.Year = now.Year;
        PlayerManager.Instance.player.Month = now.Month;
        PlayerManager.Instance.player.Day = now.Day;
        PlayerManager.Instance.player.Hour = now.Hour;
        PlayerManager.Instance.player.Minute = now.Minute;
        PlayerManager.Instance.player.Second = now.Second;
    }

    public void GetSignAward(int day)
    {
        // SignDay is counted up and the time saved before the view refresh, so the CheckTime()
        // passed to ShowSign compares against the moment just stored and returns false.
        PlayerManager.Instance.player.SignDay++;
        UpdateSignTime();
        ViewComponent.ShowSign(PlayerManager.Instance.player.SignDay, CheckTime(), DateTime.Now);
        // day selects one of seven rewards, 0 to 6; any other value adds nothing, although SignDay
        // and the sign time have already changed by this point.
        switch (day)
        {
            case 0:
                PlayerManager.Instance.AddTickets(1);
                break;
            case 1:
                PlayerManager.Instance.AddTickets(1);
                PlayerManager.Instance.AddCoins(2000);
                break;
            case 2:
                PlayerManager.Instance.AddTickets(1);
                PlayerManager.Instance.AddCoins(5000);
                break;
            case 3:
                PlayerManager.Instance.AddTickets(2);
                PlayerManager.Instance.AddCoins(7000);
                break;
            case 4:
                PlayerManager.Instance.AddCoins(2000);
                break;
            case 5:
                PlayerManager.Instance.AddCoins(5000);
                break;
            case 6:
                PlayerManager.Instance.AddCoins(10000);
                break;
        }
        // Both labels are refreshed whatever the reward, since some days give only tickets and
        // others only coins.
        UpdateCoin();
        UpdateTickets();
    }


    public void ShowSign()
    {
        GameMgr.Instance.isShowSign = true;
        // The stored fields must form a valid date, because the DateTime constructor throws for
        // values such as a Month or Day of 0.
        DateTime dt = new DateTime(PlayerManager.Instance.player.Year, PlayerManager.Instance.player.Month, PlayerManager.Instance.player.Day, PlayerManager.Instance.player.Hour, PlayerManager.Instance.player.Minute, PlayerManager.Instance.player.Second);
        ViewComponent.ShowSign(PlayerManager.Instance.player.SignDay, CheckTime(), dt);

        // StartCoroutine runs the view's sign timer on this MonoBehaviour, so the timer stops if
        // this GameObject is deactivated or destroyed.
        StartCoroutine(ViewComponent.UpdateSignTime());
    }

    /// <summary>
    /// Returns true when a new month or year has begun since the last sign-in, or, on a later day
    /// of the same month, a full 24 hours have passed: hours counts the hours from the last
    /// sign-in's hour to now, and at exactly 24 the minute and second decide.
    /// </summary>
    public bool CheckTime()
    {
        DateTime currentTime = DateTime.Now;
        if (currentTime.Year > PlayerManager.Instance.player.Year)
        {
            return true;
        }
        if (currentTime.Month > PlayerManager.Instance.player.Month)
        {
            return true;
        }
        if (currentTime.Day > PlayerManager.Instance.player.Day)
        {
            // Example: the last sign-in was on the 10th at 20:00. At 21:00 on the 11th, hours is
            // 24*1 - 20 + 21 = 25, so the result is true; at 19:00 on the 11th it is 23, and the
            // result is false.
            int hours = 24 * (currentTime.Day - PlayerManager.Instance.player.Day) - PlayerManager.Instance.player.Hour + currentTime.Hour;
            if (hours > 24)
            {
                return true;
            }
            else if (hours == 24)
            {
                if (currentTime.Minute > PlayerManager.Instance.player.Minute)
                {
                    return true;
                }
                else if (currentTime.Minute == PlayerManager.Instance.player.Minute)
                {
                    if (currentTime.Second > PlayerManager.Instance.player.Second)
                    {
                        return true;
                    }
                }
            }
        }
        // Reached on the same day, and when fewer than 24 hours have passed.
        return false;
    }
}
