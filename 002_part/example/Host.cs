/*
 * Sets up the objects that the game's UI and network scripts look for, and gives Program the calls
 * the engine would make to drive them. NewScene is the reset every example runs first: it destroys
 * all game objects, resets the shared statics (time, prefs, popup, drag stack, localization table)
 * and rebuilds GameManager, the player in Player, XUi, the UMA libraries and the main camera. The
 * builder methods attach child views under the ids each script looks up and return those views
 * through out parameters, so Program can read what the script wrote. Connection and RelayReceiver
 * record the callbacks they get as strings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UMA;
using UnityEngine;

/// <summary>
/// Does the host's part: makes the objects a scene would hold, for the scripts to find, and
/// calls the scripts' entry points the way the engine does.
/// </summary>
public static class Host
{
    /// <summary>
    /// Each NewScene replaces this with a new player; the world, the XUi equipment model and
    /// Program's checks all point at this same object.
    /// </summary>
    public static EntityPlayer Player;

    /// <summary>A new scene: a game manager with its window manager, XUi, prefs and localization;
    /// with a world holding the local player when inWorld.</summary>
    public static void NewScene(bool inWorld)
    {
        // The list is built before anything is destroyed, so the loop does not walk the scene it
        // is changing.
        foreach (GameObject go in Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).ToList()) Object.Destroy(go);
        Screen.Clear();
        Time.time = 0f;
        Time.deltaTime = 0.02f;
        GamePrefs.Instance = new GamePrefs();
        GameOptionsManager.Log.Clear();
        NGuiWdwInfoPopup.Instance = new NGuiWdwInfoPopup();
        XUiC_DragAndDropWindow.CurrentStack = ItemStack.Empty;
        XUiM_PlayerEquipment.IsOpen = false;
        Localization.Table.Clear();
        // Only these keys resolve: the level format, the gamma header and description used by
        // HoverInfo, the view-distance title that OptionsWindow writes into a label, and one
        // xuiPlayer key per stat, e.g. xuiPlayerFood gives 统计:Food.
        Localization.Table["characterScreenLevelStatus_keyExtended"] = "等级 {0}";
        Localization.Table["xuiOptionsVideoGamma"] = "伽马";
        Localization.Table["xuiOptionsVideoGammaDesc"] = "调整画面亮度";
        Localization.Table["xuiOptionsVideoViewDistance"] = "视距";
        foreach (string stat in new[] { "Deaths", "Food", "FoodPercent", "ItemsCrafted", "Level", "LongestLife", "PlayerKills", "KMTraveled", "Water", "Wellness", "ZombieKills" })
        {
            Localization.Table["xuiPlayer" + stat] = "统计:" + stat;
        }

        GameObject manager = new GameObject("GameManager");
        GameManager.Instance = manager.AddComponent<GameManager>();
        GameManager.Instance.windowManager = manager.AddComponent<GUIWindowManager>();
        // The player must exist before the world and the XUi equipment model below, because both
        // point at it.
        Player = NewPlayer();
        // With inWorld false, World stays null; GraphicsOptions starts in that case and assigns a
        // world itself later.
        GameManager.Instance.World = inWorld ? new World { PrimaryPlayer = Player } : null;
        XUi.Instance = new XUi();
        XUi.Instance.PlayerEquipment.Player = Player;
        GameObject uma = new GameObject("UMA");
        uma.AddComponent<UMAGenerator>().characterPreviewController = new RuntimeAnimatorController();
        uma.AddComponent<SlotLibrary>();
        uma.AddComponent<OverlayLibrary>();
        uma.AddComponent<RaceLibrary>();
        Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
        Camera.main.gameObject.AddComponent<AmplifyMotionEffect>();
    }

    /// <summary>The local player, with stats, worn armour and a UMA model.</summary>
    public static EntityPlayer NewPlayer()
    {
        // Stats and worn pieces are fixed values, so the output is the same on every run; the two
        // pieces fill the head and chest slots with different protection values.
        GameObject go = new GameObject("player");
        EntityPlayer p = go.AddComponent<EntityPlayer>();
        p.EntityName = "Survivor";
        p.Level = 7;
        p.CoreTemp = 70.5f;
        p.Food = 12.5f;
        p.FoodPercent = 0.5f;
        p.Water = 33.333f;
        p.WaterPercent = 0.75f;
        p.Wellness = 95f;
        p.WellnessPercent = 0.95f;
        p.Deaths = 2;
        p.ItemsCrafted = 40;
        p.PlayerKills = 1;
        p.ZombieKills = 123;
        p.KMTraveled = 8.5f;
        p.LongestLife = 90f;
        p.LevelPercent = 0.25f;
        p.Equipment.Add(new ItemValue { ItemName = "clothHat", Slot = "head", Concussive = 2, Puncture = 1, Insulation = 5, Weight = 1 });
        p.Equipment.Add(new ItemValue { ItemName = "leatherJacket", Slot = "chest", Concussive = 8, Puncture = 6, Waterproof = 3, Fireproof = 2, Weight = 4 });

        // The model object sits under the player, and its avatar gets a HumanMale recipe marked as
        // the player archetype; p.emodel links the player to it.
        GameObject model = new GameObject("model");
        model.transform.SetParent(go.transform);
        EModelUMA emodel = model.AddComponent<EModelUMA>();
        emodel.umaDynamicAvatar = model.AddComponent<UMADynamicAvatar>();
        emodel.umaDynamicAvatar.Initialize();
        emodel.umaDynamicAvatar.umaData.umaRecipe = new UMARecipe { race = "HumanMale" };
        emodel.umaDynamicAvatar.umaData.ArchetypeIsPlayer = true;
        emodel.umaDynamicAvatar.umaData.ArchetypeName = "PlayerMale";
        p.emodel = emodel;
        return p;
    }

    /// <summary>Adds a child controller with a view of the given id.</summary>
    public static T Child<T>(XUiController parent, string id, XUiView view = null) where T : XUiController, new()
    {
        // A null view gets a plain XUiView. In both cases its ID is set to id, so a view passed in
        // keeps its other settings but loses any old ID.
        view = view ?? new XUiView();
        view.ID = id;
        return parent.AddChild(new T(), view);
    }

    /// <summary>The character sheet group, and the character window it opens, registered with XUi.</summary>
    public static XUiC_CharacterSheetWindowGroup CharacterSheet(out XUiC_ActiveBuffList buffs, out XUiC_WindowSelector selector)
    {
        // Needs XUi.Instance from NewScene. The buff list is a child of the group, but the
        // selector is a child of a separate controller registered as the characterwindow group, so
        // it can only be reached through XUi's WindowGroups.
        XUiC_CharacterSheetWindowGroup group = new XUiC_CharacterSheetWindowGroup();
        buffs = Child<XUiC_ActiveBuffList>(group, "activeEffects");
        XUiController characterWindow = new XUiController();
        selector = Child<XUiC_WindowSelector>(characterWindow, "windowSelector");
        XUi.Instance.WindowGroups["characterwindow"] = characterWindow;
        return group;
    }

    /// <summary>The colour picker with a 100x100 square and a 10x100 hue strip, shown on the
    /// screen at (0, 0) and (200, 0).</summary>
    public static XUiC_ColorPicker ColorPicker(out XUiV_Texture square, out XUiV_Texture strip, out XUiV_Sprite cursor, out XUiV_Sprite final)
    {
        XUiC_ColorPicker picker = new XUiC_ColorPicker();
        // Each view is also copied into a local because a lambda cannot capture an out parameter.
        // The Show callbacks read Texture only when called, so they see the texture that Init
        // assigns later.
        XUiV_Texture sq = square = new XUiV_Texture { Size = new Vector2i(100, 100) };
        XUiV_Texture st = strip = new XUiV_Texture { Size = new Vector2i(10, 100) };
        cursor = new XUiV_Sprite();
        final = new XUiV_Sprite();
        Child<XUiController>(picker, "cpTexture", square);
        Child<XUiController>(picker, "hueTexture", strip);
        Child<XUiController>(picker, "cursor", cursor);
        Child<XUiController>(picker, "finalTexture", final);
        Screen.Show(() => sq.Texture, 0, 0);
        Screen.Show(() => st.Texture, 200, 0);
        return picker;
    }

    /// <summary>
    /// Label ids in the order CharacterFrame returns them, so protection[i] is the label for
    /// Protections[i].
    /// </summary>
    public static readonly string[] Protections = { "valueProtConcussive", "valueProtPuncture", "valueProtRadiation", "valueProtWaterproof", "valueProtInsulation", "valueProtFireproof" };

    /// <summary>The character frame window with the child views it looks up.</summary>
    public static XUiC_CharacterFrameWindow CharacterFrame(out XUiController skinwear, out XUiV_Label level, out XUiV_Label name, out XUiV_Texture head, out XUiV_Label[] protection)
    {
        XUiC_CharacterFrameWindow window = new XUiC_CharacterFrameWindow();
        skinwear = Child<XUiController>(window, "playerSkinwear");
        level = new XUiV_Label();
        name = new XUiV_Label();
        head = new XUiV_Texture { Size = new Vector2i(200, 300) };
        Child<XUiController>(window, "nameText", level);
        Child<XUiController>(window, "characterName", name);
        Child<XUiController>(window, "headImage", head);
        // Each id gets its own label and child controller. ToArray runs the query at once, so the
        // children exist before the window's Init.
        protection = Protections.Select(id => { XUiV_Label l = new XUiV_Label(); Child<XUiController>(window, id, l); return l; }).ToArray();
        return window;
    }

    /// <summary>
    /// Binding field names that PlayerStats registers on the stats window, one binding each.
    /// </summary>
    public static readonly string[] Stats = { "playerCoreTemp", "playerDeathsname", "playerDeaths", "playerFoodname", "playerFood", "playerFoodnamePercent", "playerFoodPercent",
        "playerItemsCrafted", "playerItemsCraftedname", "playerLevel", "playerLevelname", "playerLevelPercent", "playerLongestLife", "playerLongestLifename",
        "playerPlayerKills", "playerPlayerKillsname", "playerKMTraveled", "playerKMTraveledname", "playerWater", "playerWaterkname", "playerWaterPercent",
        "playerWellness", "playerWellnessname", "playerWellnessPercent", "playerZombieKills", "playerZombieKillsname" };

    /// <summary>Calls a method the way the engine does, whatever its access.</summary>
    public static object Call(object target, string method, params object[] args)
    {
        // Finds instance methods of any access on the runtime type. An unknown name makes
        // GetMethod return null, so Invoke throws, and an overloaded name throws an
        // ambiguous-match exception.
        return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
    }

    /// <summary>An object under parent named by the hidden-string number, with component T.</summary>
    public static T Widget<T>(Transform parent, int id) where T : Component, new()
    {
        // The object is named by A.QD.PP(id), so Find must be given the same id to reach it.
        GameObject go = new GameObject(A.QD.PP(id));
        go.transform.SetParent(parent);
        return go.AddComponent<T>();
    }

    /// <summary>
    /// Child ids grouped by the component OptionsWindow puts on each; Program reaches single
    /// children by these same numbers.
    /// </summary>
    public static readonly int[] OptionButtons = { 305759, 303482, 305770, 305787 };
    public static readonly int[] OptionLabels = { 307083, 307130, 307161, 307243, 307279, 307351, 307423, 307467, 307571, 308299 };
    public static readonly int[] OptionSliders = { 307202, 307266, 307320, 307392, 307450, 307524, 307594 };
    public static readonly int[] OptionLists = { 307718, 307745, 307762, 307773, 307794, 307829, 307870, 307911, 307940, 307973, 308000 };
    public static readonly int[] OptionCheckboxes = { 308052, 308079, 308092, 308117, 308156, 308171, 308198 };

    /// <summary>The graphics options window with every child that NGuiWdwOptionsGraphics finds,
    /// and the script on it (not yet awake).</summary>
    public static NGuiWdwOptionsGraphics OptionsWindow()
    {
        GameObject window = new GameObject("OptionsGraphics");
        // Find looks the window up again under this key.
        NGUIWindowManager.Instance.Windows[EnumNGUIWindow.OptionsGraphics] = window.transform;
        foreach (int id in OptionButtons) Widget<NGuiButtonOnClickHandler>(window.transform, id);
        UIPopupList preset = Widget<UIPopupList>(window.transform, 307046);
        // The preset list also carries a click handler, so Click(307046) can fire it like a
        // button.
        preset.gameObject.AddComponent<NGuiButtonOnClickHandler>();
        foreach (int id in OptionLabels) Widget<UILabel>(window.transform, id);
        foreach (int id in OptionSliders)
        {
            UISlider slider = Widget<UISlider>(window.transform, id);
            slider.gameObject.AddComponent<BoxCollider>();
            // Each slider gets a collider and a thumb sprite in a child of its own, named from id
            // 1.
            slider.thumb = Widget<UISprite>(slider.transform, 1).transform;
        }
        foreach (int id in OptionLists) Widget<UIPopupList>(window.transform, id);
        foreach (int id in OptionCheckboxes) Widget<UICheckbox>(window.transform, id);
        // A nested group holds five more widgets; Find searches it when an id is not a direct
        // child of the window.
        Transform hud = new GameObject(A.QD.PP(307623)).transform;
        hud.SetParent(window.transform);
        Widget<UILabel>(hud, 307654);
        Widget<UISlider>(hud, 307691);
        Widget<UIPopupList>(hud, 308031);
        Widget<UICheckbox>(hud, 308237);
        Widget<UICheckbox>(hud, 308270);
        // The label text is a localization key that NewScene put in the table, not display text.
        window.transform.Find(A.QD.PP(307161)).GetComponent<UILabel>().text = "xuiOptionsVideoViewDistance";
        // The script is added last and no Awake is sent, so Program starts it once every child is
        // in place.
        return window.AddComponent<NGuiWdwOptionsGraphics>();
    }

    public static T Find<T>(int id) where T : Component
    {
        Transform window = NGUIWindowManager.Instance.Windows[EnumNGUIWindow.OptionsGraphics];
        // Looks first among the window's direct children, then under the nested group. If neither
        // has the id, the null result makes GetComponent throw.
        return (window.Find(A.QD.PP(id)) ?? window.Find(A.QD.PP(307623) + "/" + A.QD.PP(id))).GetComponent<T>();
    }

    /// <summary>Moves a slider as the user does: sets it and raises the named change handler.</summary>
    public static void Slide(NGuiWdwOptionsGraphics options, int slider, float value, string handler)
    {
        // UIProgressBar.current points at the slider only for the handler call and is cleared
        // afterwards.
        UIProgressBar.current = Find<UISlider>(slider);
        UIProgressBar.current.value = value;
        Call(options, handler);
        UIProgressBar.current = null;
    }

    public static void Click(int button)
    {
        // Calls OnClick on the handler component of that child; this works for the preset list
        // too, since OptionsWindow gave it a handler.
        Find<NGuiButtonOnClickHandler>(button).OnClick();
    }

    public static string Prefs(Dictionary<EnumGamePrefs, object> prefs, params EnumGamePrefs[] keys)
    {
        // Prints each key without Options, followed by its value: OptionsGamma 0.7 and
        // OptionsHudOpacity 0.6 become Gamma=0.7, HudOpacity=0.6. A key missing from prefs throws
        // KeyNotFoundException.
        return string.Join(", ", keys.Select(k => k.ToString().Replace("Options", "") + "=" + prefs[k]));
    }
}

/// <summary>The connection's side, handed in to net packages.</summary>
public class Connection : INetConnectionCallbacks
{
    /// <summary>
    /// Each callback adds one line with its arguments, in call order, for Program to print.
    /// </summary>
    public readonly List<string> Calls = new List<string>();

    public void SimpleRPC(int _entityId, SimpleRPCType _type, bool _bExeLocal, bool _bOnlyLocal)
    {
        Calls.Add("SimpleRPC(" + _entityId + ", " + _type + ", " + _bExeLocal + ", " + _bOnlyLocal + ")");
    }

    public void RequestToEnterGame(ClientInfo _cInfo)
    {
        Calls.Add("RequestToEnterGame(" + _cInfo.playerName + ")");
    }
}

/// <summary>A receiver that UIInputRelay passes presses and hovers on to.</summary>
public class RelayReceiver : MonoBehaviour
{
    /// <summary>
    /// Press and hover calls are kept in order as text, e.g. press True then hover False.
    /// </summary>
    public readonly List<string> Calls = new List<string>();

    public void OnRelayedPress(bool _pressed)
    {
        Calls.Add("press " + _pressed);
    }

    public void OnRelayedHover(bool _hovering)
    {
        Calls.Add("hover " + _hovering);
    }
}
