/*
 * The map screen's view. It adds its presenter on Awake and turns button clicks into events. It
 * shows either the category list or one category's map list by switching imgSelectLevel and
 * imgSelectMap. The map list is rebuilt from an inactive template on each call, and the selected
 * map's details fill the side texts and the start button.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MapView : ViewMono
{
    public GameObject Load;
    public Text txtPlayerCoins, txtPlayerTickets, txtPlayerStars;
    /// <summary>
    /// Inactive template that each map entry is copied from.
    /// </summary>
    public MapSelect mapPrefab;
    public Transform mapContent;

    private List<MapSelect> maps = new List<MapSelect>();

    protected override void Awake()
    {
        base.Awake();
        gameObject.AddComponent<MapViewPresenter>();
    }

    protected override bool HandButton(GameObject btn)
    {
        if (base.HandButton(btn))
        {
            return true;
        }
        switch (btn.name)
        {
            // Each category button sends its own index, 0 to 4, in ShowSelectGameLevel's order.
            case "btnLevel0":
                OnSendMessage(ViewEvent.SelectedLevel, 0);
                break;
            case "btnLevel1":
                OnSendMessage(ViewEvent.SelectedLevel, 1);
                break;
            case "btnLevel2":
                OnSendMessage(ViewEvent.SelectedLevel, 2);
                break;
            case "btnLevel3":
                OnSendMessage(ViewEvent.SelectedLevel, 3);
                break;
            case "btnLevel4":
                OnSendMessage(ViewEvent.SelectedLevel, 4);
                break;
            case "btnStart":
                OnSendMessage(ViewEvent.LoadScene, null);
                break;
            case "btnBack":
                // True from the category list (back to the garage), false from a map list.
                OnSendMessage(ViewEvent.Back, ImgDict["imgSelectLevel"].gameObject.activeSelf);
                break;
            case "btnGetFreeCoins":
                OnSendMessage(ViewEvent.FreeCoins, null);
                break;
            case "btnGetFreeTicket":
                OnSendMessage(ViewEvent.FreeTickets, null);
                break;
        }
        // Every button counts as handled, even one that no case matches.
        return true;
    }

    /// <summary>
    /// Categories in order: amateur, urban, club, professional, classic.
    /// </summary>
    public void ShowSelectGameLevel(SelectGameLevelArgs args)
    {
        ImgDict["imgSelectLevel"].gameObject.SetActive(true);
        ImgDict["imgSelectMap"].gameObject.SetActive(false);

        int[] got = { args.amateurCurrentStar, args.urbanCurrentStar, args.clubCurrentStar, args.professionCurrentStar, args.classicCurrentStar };
        int[] all = { args.amateurAllStar, args.urbanAllStar, args.clubAllStar, args.professionAllStar, args.classicAllStar };
        bool[] locked = { args.amaLocked, args.urbanLocked, args.clubLocked, args.profeLocked, args.classicLocked };
        int[] unlockStar = { args.amaLockedStar, args.urbLockedStar, args.clubLockedStar, args.profeLockedStar, args.claLockedStar };
        for (int i = 0; i < 5; i++)
        {
            // Shows stars got over the total, for example "3/6".
            TextDict["txtLevelStar" + i].text = got[i] + "/" + all[i];
            // A locked category shows its lock image with the stars it needs, and its button can't
            // be clicked.
            ImgDict["imgLevelLock" + i].gameObject.SetActive(locked[i]);
            TextDict["txtLevelLockStar" + i].text = unlockStar[i].ToString();
            ButtonDict["btnLevel" + i].interactable = !locked[i];
        }
    }

    public void ShowSelectGameMapList(List<MapArgs> list)
    {
        ImgDict["imgSelectMap"].gameObject.SetActive(true);
        ImgDict["imgSelectLevel"].gameObject.SetActive(false);

        // Old entries are destroyed first so that repeated calls don't stack entries from earlier
        // categories.
        foreach (MapSelect old in maps)
        {
            Destroy(old.gameObject);
        }
        maps.Clear();

        foreach (MapArgs args in list)
        {
            MapSelect entry = Instantiate(mapPrefab);
            entry.transform.SetParent(mapContent, false);
            // Each copy gets its own name, such as "btnMap2" for the entry labelled "Map 3", so it
            // can be clicked by name.
            entry.name = "btnMap" + args.id;
            // The template is inactive, so each copy must be turned on.
            entry.gameObject.SetActive(true);
            entry.Init(args.id, "Map " + (args.id + 1), ((GameMode)args.gameMode).ToString(), args.star, args.lockedStarNum, args.locked);
            entry.Click = delegate (int id) { OnSendMessage(ViewEvent.SelectedMap, id); };
            // Listeners are not copied with the prefab, so the entry's button is wired here.
            entry.GetComponent<Button>().onClick.AddListener(entry.OnBtnClick);
            maps.Add(entry);
        }
    }

    public void ShowSelectMap(MapArgs args)
    {
        TextDict["txtMode"].text = ((GameMode)args.gameMode).ToString();
        TextDict["txtLimitCar"].text = ((CarLevel)args.limitCar).ToString();
        // Each part is padded to two digits: 1, 5 and 7 give "01:05:07"; values of 100 or more
        // print in full.
        TextDict["txtBestTime"].text = args.bestMin.ToString("00") + ":" + args.bestSecond.ToString("00") + ":" + args.bestMillisecond.ToString("00");
        TextDict["txtMapStar"].text = args.star.ToString();
        // Start can be pressed only when the map is playable.
        ButtonDict["btnStart"].interactable = args.isPlay;
    }
}
