/*
 * Runs track selection in three steps. ShowSelectGameLevel lists five categories with their star
 * totals and lock states, ShowSelectGameMaps lists the maps in one category, and ShowSelectMap
 * shows one map and whether the current car may race it. The chosen map is kept in
 * MapManager.currentMap, which Load later turns into a scene name. Back either returns to the car
 * screen or steps from the map list back to the category list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MapViewPresenter : ViewPresenterMono<MapViewPresenter, MapView>
{
    private string path = "CarSprite/";

    public override void ShowPanel()
    {
        // The car screen is hidden before this panel shows, so the two are never open together.
        ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.HidePanel();
        base.ShowPanel();

        UpdateCoinsTicketsStars();
    }

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.SelectedLevel:
                ShowSelectGameMaps((int)o);

                break;
            case ViewEvent.SelectedMap:
                ShowSelectMap((int)o);
                break;
            case ViewEvent.LoadScene:
                ViewComponent.Load.SetActive(true);
                GameManager.LoadGame();
                // Load runs one second later, after the loading overlay appears; Invoke counts
                // scaled time, so the delay is longer when Time.timeScale is below 1, and Load
                // never runs at 0.
                Invoke("Load", 1);
                break;
            case ViewEvent.Back:
                // true leaves for the car screen; false only steps back from the map list to the
                // category list.
                if ((bool)o)
                {
                    HidePanel();
                    ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.ShowPanel();
                }
                else
                {
                    ShowSelectGameLevel();
                }
                break;
            case ViewEvent.FreeCoins:
                GameMgr.gt = AdGetType.Coins;
                GameManager.GetFreeCoint();
                break;
            case ViewEvent.FreeTickets:
                GameMgr.gt = AdGetType.Tickets;
                GameManager.GetFreeCoint();
                break;
        }
        SoundManager.Instance.PlayAudio("click");
    }

    public void UpdateCoinsTicketsStars()
    {
        ViewComponent.txtPlayerCoins.text = PlayerManager.Instance.player.Coins.ToString();
        ViewComponent.txtPlayerTickets.text = PlayerManager.Instance.player.Tickets.ToString();
        ViewComponent.txtPlayerStars.text = PlayerManager.Instance.Star.ToString();
    }
    /// <summary>
    /// 展示已玩游戏中5大类别
    /// </summary>
    public void ShowSelectGameLevel()
    {
        // ShowPanel also hides the car screen and refreshes the coin, ticket and star labels. Each
        // map holds up to three stars, so a category of 10 maps has 30 to earn.
        ShowPanel();
        //已玩游戏中5大类别的星数
        SelectGameLevelArgs sgla = new SelectGameLevelArgs()
        {
            //已经获取的星数
            amateurCurrentStar = MapManager.Instance.AmateurStar,
            urbanCurrentStar = MapManager.Instance.UrbanStar,
            clubCurrentStar = MapManager.Instance.ClubStar,
            professionCurrentStar = MapManager.Instance.ProfessionalStar,
            classicCurrentStar = MapManager.Instance.ClassicStar,
            //全部游戏的总星数
            amateurAllStar = MapManager.Instance.Amateur.Count * 3,
            urbanAllStar = MapManager.Instance.Urban.Count * 3,
            clubAllStar = MapManager.Instance.Club.Count * 3,
            professionAllStar = MapManager.Instance.Professional.Count * 3,
            classicAllStar = MapManager.Instance.Classic.Count * 3,
            //游戏种类是否锁定
            amaLocked = PlayerManager.Instance.player.AmateurLocked,
            urbanLocked = PlayerManager.Instance.player.UrbanLocked,
            clubLocked = PlayerManager.Instance.player.ClubLocked,
            profeLocked = PlayerManager.Instance.player.ProfessionalLocked,
            classicLocked = PlayerManager.Instance.player.ClassicLocked,
            //解锁游戏所需要的星数
            amaLockedStar = GameData.unLockedStars[0],
            urbLockedStar = GameData.unLockedStars[1],
            clubLockedStar = GameData.unLockedStars[2],
            profeLockedStar = GameData.unLockedStars[3],
            claLockedStar = GameData.unLockedStars[4]
        };
        // unLockedStars is read at indices 0 to 4, one entry per category in the order amateur,
        // urban, club, professional, classic.
        ViewComponent.ShowSelectGameLevel(sgla);
    }

    /// <summary>
    /// 展示当前种类的某个游戏
    /// </summary>
    /// <param name="level"></param>
    public void ShowSelectGameMaps(int level)
    {
        List<MapArgs> argsList = new List<MapArgs>();
        List<Map> list = new List<Map>();
        // level must be 0 to 4; any other value leaves list empty, and the list[0] reads below
        // then throw.
        switch (level)
        {
            case 0:
                list = MapManager.Instance.Amateur;
                break;
            case 1:
                list = MapManager.Instance.Urban;
                break;
            case 2:
                list = MapManager.Instance.Club;
                break;
            case 3:
                list = MapManager.Instance.Professional;
                break;
            case 4:
                list = MapManager.Instance.Classic;
                break;
        }
        // Copies each map's display fields into a MapArgs, keeping the list order.
        for (int i = 0; i < list.Count; i++)
        {
            MapArgs args = new MapArgs();
            args.id = list[i].Id;
            args.sceneId = list[i].sceneId;
            args.gameMode = (int)list[i].gameMode;
            args.limitCar = (int)list[i].limitCar;
            args.locked = list[i].Locked;
            args.star = list[i].StarNum;
            args.bestMin = list[i].BestMinute;
            args.bestSecond = list[i].BestSecond;
            args.bestMillisecond = list[i].BestMillisecond;
            args.lockedStarNum = list[i].StarLocked;
            argsList.Add(args);
        }
        ViewComponent.ShowSelectGameMapList(argsList);
        //记录当前种类
        if (MapManager.Instance.currentMap == null)
        {
            MapManager.Instance.currentMap = list[0];
        }
        else
        {
            // A remembered map from another category is replaced by the first map of this one, so
            // the detail view matches the list shown.
            if (!list.Contains(MapManager.Instance.currentMap))
            {
                MapManager.Instance.currentMap = list[0];
            }
        }
        ShowSelectMap(MapManager.Instance.currentMap.Id);
    }

    /// <summary>
    /// 展示当前游戏的模式
    /// </summary>
    /// <param name="id"></param>
    public void ShowSelectMap(int id)
    {
        // mapList is indexed directly by id, so each map's id must equal its position; for
        // example, map 7 sits at mapList[7].
        MapManager.Instance.currentMap = MapManager.Instance.mapList[id];
        MapArgs args = new MapArgs()
        {
            id = id,
            sceneId = MapManager.Instance.currentMap.sceneId,
            gameMode = (int)MapManager.Instance.currentMap.gameMode,
            limitCar = (int)MapManager.Instance.currentMap.limitCar,
            bestMillisecond = MapManager.Instance.currentMap.BestMillisecond,
            bestSecond = MapManager.Instance.currentMap.BestSecond,
            bestMin = MapManager.Instance.currentMap.BestMinute,
            star = MapManager.Instance.currentMap.StarNum,
            isPlay = (MapManager.Instance.currentMap.limitCar == CarLevel.AnyCar
                      || MapManager.Instance.currentMap.limitCar == CarManager.Instance.currentCar.carLevel)
                        && !MapManager.Instance.currentMap.Locked
        };
        // isPlay is true only for an unlocked map whose car limit is AnyCar or equals the current
        // car's level; a locked map is never playable, whatever the car.
        ViewComponent.ShowSelectMap(args);
    }
    public void Load()
    {
        // The scene is loaded by name, using the sceneId as text, so scenes must be named by their
        // number.
        SceneManager.LoadScene(MapManager.Instance.currentMap.sceneId.ToString());
    }
}
