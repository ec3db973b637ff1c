/*
 * Builds the objects of the Garage or race scene from short text descriptions whenever a scene
 * loads, in place of what a scene file would hold. Make turns a description into inactive top
 * objects with their children and components. Wire then fills each behaviour's empty serialized
 * reference fields by matching field names to object names. Each builder sets by hand the values
 * no name can supply, and Wake starts the music and activates the top objects last, so every
 * reference is in place before anything wakes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

/// <summary>
/// Does the Unity player's part in building a scene: makes its objects, sets the references that
/// the scene file would hold, then wakes them. Art is blank placeholders.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Top objects of the latest Make, in description order; each Make replaces the list, so Find
    /// and Wire only see the scene being built.
    /// </summary>
    static List<GameObject> roots;

    /// <summary>
    /// Registered on SceneManager.sceneLoaded; any scene not named Garage is built as a race.
    /// </summary>
    public static void Build(Scene scene, LoadSceneMode mode)
    {
        Console.WriteLine("scene: " + scene.name);
        if (scene.name == "Garage")
        {
            BuildGarage();
        }
        else
        {
            BuildRace();
        }
    }

    static void BuildGarage()
    {
        string levels = "";
        for (int i = 0; i < 5; i++)
        {
            // Each category gets a button, a star text and a hidden lock image that holds the text
            // for the stars needed.
            levels += " btnLevel" + i + " txtLevelStar" + i + " !imgLevelLock" + i + "{txtLevelLockStar" + i + "}";
        }
        Make("GameMgr:GameMgr GameContext:GameContext UIAnimation:UIAnimation"
            + " SoundManager:SoundManager{musicAudioCSource:AudioSource effectAudioSource:AudioSource}"
            + " Menu:MenuView{!ui{btnExit btnMore btnNext btnRate btnShare btnRank btnLevel btnSet btnGetFreeCoins btnGame1}}"
            + " Cars:CarsView{CarPos !ui{btnBack btnNext btnNextCar btnPreCar btnGetFreeCoins btnGetFreeTicket btnRate btnShare"
            + " btnRank btnLevel btnSet btnTG btnBonus txtPlayerCoins txtPlayerTickets txtPlayerStars txtCarName imgLevel"
            + " imgCarInfo{txtMaxSpeed txtBrake txtMaxFuel txtAcc imgSpeed imgBrake imgFuel imgAcc}"
            + " !objLock{btnBuyCar txtCarCoin} objUnLocked btnColor btnUp"
            + " !imgUp{btnUpSpeed txtLevelSpeed txtCurrentSpeed txtNextSpeed txtSpeedUpCoins btnUpBrake txtLevelBrake txtCurrentBrake"
            + " txtNextBrake txtBrakeUpCoins btnUpFuel txtLevelFuel txtCurrentFuel txtNextFuel txtFuelUpCoins btnUpAcc txtLevelAcc"
            + " txtCurrentAcc txtNextAcc txtAccUpCoins}"
            + " !imgColor{" + Numbered("btnColor", 1, 10) + " btnApplyColor}"
            + " !imgSign{" + Numbered("!btnSign", 0, 3) + Numbered("txtSign", 0, 3) + Numbered("!imgGetSign", 0, 3) + " btnSignClose}"
            + " !imgBonus{bonus:Bonus{txtBonus} txtTickets btnBonusStart btnBonusBack}}}"
            + " Map:MapView{!ui{txtPlayerCoins txtPlayerTickets txtPlayerStars btnBack btnGetFreeCoins btnGetFreeTicket"
            + " imgSelectLevel{" + levels + "}"
            + " !imgSelectMap{mapContent{!mapPrefab:Button:MapSelect{img:Image mapName:Text modeName:Text stars:Image stars:Image"
            + " stars:Image !lock{txtNeedStar}}} txtMode txtLimitCar txtBestTime txtMapStar btnStart} !Load{txtLoad}}}"
            + " Set:SetView{!ui{btnClose btnSound{txtSound} btnBlur{txtBlur} dropCamera dropControl musicSlider soundSlider}}"
            + " Share:ShareView{!ui{btnGame1 btnGame2 imgYesNo{btnYes btnNo}}}"
            + " Tip:TipView{!ui{txtTip}}");
        // Models are named by index, so prefabs[i] belongs to car id i; they are not in roots, so
        // Find and Wire never see them.
        GameObject[] models = new GameObject[CarManager.Instance.cars.Count];
        for (int i = 0; i < models.Length; i++)
        {
            models[i] = new GameObject("CarModel" + i);
            models[i].AddComponent<Rigidbody>();
            models[i].AddComponent<PlayShare>().bodyMaterial = new Material();
        }
        // Wire has already set this field to an empty array, since no object is named prefabs, so
        // it is replaced here, before Wake.
        Find<GameContext>("GameContext").prefabs = models;
        // Set by hand because no object is named carLevel.
        Find<CarsView>("Cars").carLevel = new Sprite[] { new Sprite(), new Sprite(), new Sprite(), new Sprite() };
        for (int i = 1; i <= 10; i++)
        {
            // btnColor1 gets (0.1, 0.9, 0.5) and btnColor10 gets (1, 0, 0.5).
            Find<Image>("btnColor" + i).color = new Color(i / 10f, 1 - i / 10f, 0.5f);
        }
        // Map entries are copied from this template, so each one starts with black stars.
        foreach (Image star in Find<MapSelect>("mapPrefab").stars)
        {
            star.color = Color.black;
        }
        Find<Text>("txtLoad").text = "Loading";
        Wake("BGM0");
    }

    static void BuildRace()
    {
        // Game and GameInfo have no "!" before ui, so the race controls and readouts show as soon
        // as the scene wakes.
        Make("GameMgr:GameMgr PlayerCar:RCC_CarControllerV3{engineSoundOn:AudioSource} InputSystem:InputSystem Camera:RCC_Camera"
            + " SoundManager:SoundManager{musicAudioCSource:AudioSource effectAudioSource:AudioSource}"
            + " Game:GameView{ui{btnPause imgBrake imgFull imgCamera tiltControl buttonControl{imgLeft imgRight} wheelControl}}"
            + " GameInfo:GameInfoView{ui{imgFuel txtCurrentSpeed txtRank txtCarsNum txtLap txtLapNum txtMinute txtSecond"
            + " txtMilliSecond txtBestMinute txtBestSecond txtBestMilliSecond txtSafeTime txtFlyTime txtFullTime !txtThreeStar"
            + " !txtTwoStar !txtOneStar}}"
            + " Pause:PauseView{!ui{btnResume btnRestart btnMenu btnSound{txtSound} btnBlur{txtBlur} btnSet btnGame1 btnRank btnLevel"
            + " dropCamera dropControl !imgSet{musicSlider soundSlider} !Load{txtLoad}}}"
            + " Over:OverView{!ui{txtRank txtTime txtStar txtCoins btnNext btnRestart btnRank btnLevel btnGame1 btnShare !imgRate{btnRate}}}");
        // The field name playerCarControll matches no object name, so Wire leaves it null and it
        // is set here.
        Find<GameMgr>("GameMgr").playerCarControll = Find<RCC_CarControllerV3>("PlayerCar");
        Find<Text>("txtLoad").text = "Loading";
        Wake("BGM1");
    }

    /// <summary>
    /// Numbered("txtSign", 0, 3) gives " txtSign0 txtSign1 txtSign2 txtSign3 "; a leading "!" is
    /// copied onto every name, and the spare spaces vanish in Make's split.
    /// </summary>
    static string Numbered(string name, int first, int last)
    {
        string names = "";
        for (int i = first; i <= last; i++)
        {
            names += " " + name + i;
        }
        return names + " ";
    }

    /// <summary>
    /// Makes the objects a scene description names: "a{b c}" puts b and c under a, a leading !
    /// makes an object inactive, ":Part" adds that component, and a name's start adds the usual
    /// one (btn a Button with its Image, txt a Text, img an Image, drop a Dropdown, a name ending in
    /// Slider a Slider). Top objects stay inactive until Wake, so every reference is set before
    /// any Awake runs.
    /// </summary>
    public static void Make(string description)
    {
        roots = new List<GameObject>();
        Stack<Transform> parents = new Stack<Transform>();
        GameObject last = null;
        // Braces are padded with spaces so that "a{b" splits into a, {, b.
        foreach (string token in description.Replace("{", " { ").Replace("}", " } ").Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            if (token == "{")
            {
                // A "{" must follow an object name, because it makes the object just created the
                // parent of what follows.
                parents.Push(last.transform);
                continue;
            }
            if (token == "}")
            {
                parents.Pop();
                continue;
            }
            // The "!" is stripped from the name but still read from token below;
            // "mapPrefab:Button:MapSelect" adds Button and MapSelect.
            string[] parts = token.TrimStart('!').Split(':');
            last = new GameObject(parts[0]);
            if (parents.Count == 0)
            {
                roots.Add(last);
            }
            else
            {
                last.transform.SetParent(parents.Peek(), false);
            }
            // Top objects always start inactive; children are active unless marked "!", so they
            // show once Wake turns on their root.
            last.SetActive(parents.Count > 0 && token[0] != '!');
            List<string> kinds = parts.Skip(1).ToList();
            string name = parts[0];
            // Only the first matching prefix adds components, and the Slider suffix counts only
            // when no prefix matched.
            if (name.StartsWith("btn"))
            {
                kinds.AddRange(new[] { "Button", "Image" });
            }
            else if (name.StartsWith("txt"))
            {
                kinds.Add("Text");
            }
            else if (name.StartsWith("img"))
            {
                kinds.Add("Image");
            }
            else if (name.StartsWith("drop"))
            {
                kinds.Add("Dropdown");
            }
            else if (name.EndsWith("Slider"))
            {
                kinds.Add("Slider");
            }
            foreach (string kind in kinds)
            {
                // Each kind is looked up in the assembly that holds ViewMono: first as given, then
                // under the UnityEngine and UnityEngine.UI namespaces.
                Assembly game = typeof(ViewMono).Assembly;
                Type type = game.GetType(kind) ?? game.GetType("UnityEngine." + kind) ?? game.GetType("UnityEngine.UI." + kind);
                typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(last, null);
            }
        }
        // Wiring waits until every object exists, so a field can reach an object made later in the
        // description.
        foreach (GameObject root in roots)
        {
            foreach (MonoBehaviour behaviour in root.GetComponentsInChildren<MonoBehaviour>(true))
            {
                Wire(behaviour, root);
            }
        }
    }

    /// <summary>
    /// Sets each empty reference field, public or [SerializeField], to the object of the field's
    /// name, looked for under the same top object first, then in the whole scene.
    /// </summary>
    static void Wire(MonoBehaviour behaviour, GameObject root)
    {
        // DeclaredOnly on each type up to MonoBehaviour is needed because a base class's private
        // fields are listed only when that base type is asked.
        for (Type t = behaviour.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
        {
            foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                // For arrays, the element type decides eligibility and lookup, so an Image[] field
                // is matched against Image components.
                Type type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
                bool serialized = field.IsPublic || field.IsDefined(typeof(SerializeField), false);
                // A field already holding a value keeps it, so initializers and earlier
                // assignments survive.
                if (!serialized || field.GetValue(behaviour) != null || !(type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)))
                {
                    continue;
                }
                // The behaviour's own top object wins: MapView's txtPlayerCoins finds the text
                // under Map, not the same-named one under Cars.
                List<Object> found = Named(root, field.Name, type);
                if (found.Count == 0)
                {
                    found = roots.SelectMany(r => Named(r, field.Name, type)).ToList();
                }
                // An array field is always set, to a zero-length array when nothing matched; a
                // single field takes the first match and stays null on none.
                if (field.FieldType.IsArray)
                {
                    Array items = Array.CreateInstance(type, found.Count);
                    for (int i = 0; i < found.Count; i++)
                    {
                        items.SetValue(found[i], i);
                    }
                    field.SetValue(behaviour, items);
                }
                else if (found.Count > 0)
                {
                    field.SetValue(behaviour, found[0]);
                }
            }
        }
    }

    static List<Object> Named(GameObject root, string name, Type type)
    {
        List<Object> found = new List<Object>();
        foreach (Transform t in root.GetComponentsInChildren<Transform>(true))
        {
            if (t.name == name)
            {
                // A named object without a fitting component adds null, which is removed below.
                found.Add(type == typeof(GameObject) ? t.gameObject : t.gameObject.GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType));
            }
        }
        found.RemoveAll(o => o == null);
        return found;
    }

    /// <summary>
    /// The first object of that name made by the last Make, inactive ones too.
    /// </summary>
    public static T Find<T>(string name)
    {
        // First throws when no object of that name and type exists.
        return (T)(object)roots.SelectMany(r => Named(r, name, typeof(T))).First();
    }

    /// <summary>
    /// Sets the music playing with the named clip, as the scene's source would on awaking, then
    /// wakes the top objects in order.
    /// </summary>
    static void Wake(string music)
    {
        // The music is set up while SoundManager is still inactive, so the clip is already playing
        // when the views wake.
        SoundManager sound = Find<SoundManager>("SoundManager");
        sound.clips = new List<AudioClip>();
        foreach (string clip in new[] { "BGM0", "BGM1", "click" })
        {
            sound.clips.Add(new AudioClip { name = clip });
        }
        sound.musicAudioCSource.clip = sound.clips.Find(c => c.name == music);
        sound.musicAudioCSource.loop = true;
        sound.musicAudioCSource.Play();
        // Roots activate in description order, so GameMgr, which both scenes list first, is awake
        // before the views.
        foreach (GameObject root in roots)
        {
            root.SetActive(true);
        }
    }
}
