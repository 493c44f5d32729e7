/*
 * Runs nine examples in a fixed order. Each begins with Host.NewScene and prints its findings as
 * lines prefixed with the name of the script under test. The network examples write a package,
 * parse it back and process it against a Connection that records callbacks. The UI examples build
 * windows through Host, drive them with engine messages, clicks, slides and Update calls, and read
 * back the views Host returned.
 */
using System;
using System.IO;
using System.Linq;
using UMA;
using UnityEngine;

/// <summary>Runs each script from its host call and prints what came out.</summary>
public static class Program
{
    public static void Main()
    {
        SimpleRpc(); RequestToEnterGame(); InputRelay(); HoverInfo(); CharacterSheet(); ColorPicker(); CharacterFrame(); PlayerStats(); GraphicsOptions();
    }

    static void Say(string script, string text)
    {
        Console.WriteLine(script + ": " + text);
    }

    static void SimpleRpc()
    {
        Host.NewScene(true);
        GameManager.Instance.World.Remote = true;
        MemoryStream bytes = new MemoryStream();
        new NetPackageSimpleRPC(42, SimpleRPCType.Activate).write(new BinaryWriter(bytes));
        // The stream must be rewound: after writing it sits at its end, and the reader would see
        // no bytes.
        bytes.Position = 0;
        // The parsed package is cast to NetPackageSimpleRPC, so a package of another type would
        // throw InvalidCastException here.
        NetPackageSimpleRPC p = (NetPackageSimpleRPC)NetPackageManager.ParsePackage(new BinaryReader(bytes), new ClientInfo { playerName = "peer" });
        Say("NetPackageSimpleRPC", "read " + p.GetType().Name + " from " + bytes.Length + " bytes: id " + p.entityId + ", type " + p.type);
        Connection c = new Connection();
        p.ProcessPackage(GameManager.Instance.World, c);
        Say("NetPackageSimpleRPC", "callbacks: " + string.Join("; ", c.Calls));
    }

    static void RequestToEnterGame()
    {
        Host.NewScene(true);
        MemoryStream bytes = new MemoryStream();
        new NetPackageRequestToEnterGame().write(new BinaryWriter(bytes));
        bytes.Position = 0;
        // The sender info has entity 5 and the name newcomer. Connection records only the name, so
        // a RequestToEnterGame(newcomer) line would show the request was passed on.
        NetPackage p = NetPackageManager.ParsePackage(new BinaryReader(bytes), new ClientInfo { entityId = 5, playerName = "newcomer" });
        Connection c = new Connection();
        p.ProcessPackage(GameManager.Instance.World, c);
        Say("NetPackageRequestToEnterGame", p.GetType().Name + " callbacks: " + string.Join("; ", c.Calls));
    }

    static void InputRelay()
    {
        Host.NewScene(false);
        GameObject button = new GameObject("button");
        UIInputRelay relay = button.AddComponent<UIInputRelay>();
        RelayReceiver receiver = new GameObject("receiver").AddComponent<RelayReceiver>();
        // Relayed calls would show up in receiver.Calls as press True; hover False.
        relay.receiver = receiver;
        button.SendMessage("OnPress", true);
        button.SendMessage("OnHover", false);
        Say("UIInputRelay", "receiver got: " + string.Join("; ", receiver.Calls));
        // Next the relay has no receiver, then a receiver without OnRelayedPress or
        // OnRelayedHover. The last line prints receiver.Calls.Count, which stays at its earlier
        // value unless these sends reach the first receiver.
        relay.receiver = null;
        button.SendMessage("OnPress", true);
        relay.receiver = new GameObject("plain").AddComponent<EModelBase>();
        button.SendMessage("OnHover", true);
        Say("UIInputRelay", "no receiver, then one without the methods: receiver still has " + receiver.Calls.Count + " calls, no error");
    }

    static void HoverInfo()
    {
        Host.NewScene(false);
        GameObject option = new GameObject("gammaOption");
        UIOptionsGraphicsHoverInfo info = option.AddComponent<UIOptionsGraphicsHoverInfo>();
        info.HoverInfoHeader = "xuiOptionsVideoGamma";
        info.HoverInfoBody = "xuiOptionsVideoGammaDesc";
        info.UseHeaderFontForContent = true;
        // Awake is sent after the header, body and font flag are set.
        option.SendMessage("Awake");
        Say("UIOptionsGraphicsHoverInfo", "collider is trigger: " + option.GetComponent<BoxCollider>().isTrigger);
        // The popup is taken from the instance NewScene made, so every later read is on that one
        // object.
        NGuiWdwInfoPopup popup = NGuiWdwInfoPopup.Instance;
        option.SendMessage("OnHover", true);
        Say("UIOptionsGraphicsHoverInfo", "hover on: shown " + popup.IsShown + ", header '" + popup.Header + "', body '" + popup.Body + "', header font " + popup.UseHeaderFontForContent);
        option.SendMessage("OnHover", false);
        Say("UIOptionsGraphicsHoverInfo", "hover off: shown " + popup.IsShown);
        // Header and body are keys in the table NewScene filled, so switching localization off
        // shows what is displayed without that lookup.
        info.UseLocalization = false;
        option.SendMessage("OnHover", true);
        Say("UIOptionsGraphicsHoverInfo", "without localization: header '" + popup.Header + "', body '" + popup.Body + "'");
        // OnDisable is sent while the option is still hovered, to see whether disabling hides the
        // popup.
        option.SendMessage("OnDisable");
        Say("UIOptionsGraphicsHoverInfo", "disabled while hovered: shown " + popup.IsShown);
    }

    static void CharacterSheet()
    {
        Host.NewScene(true);
        XUiC_ActiveBuffList buffs;
        XUiC_WindowSelector selector;
        XUiC_CharacterSheetWindowGroup group = Host.CharacterSheet(out buffs, out selector);
        // Init, then OnOpen, then OnClose later; the open check asks about the characterwindow
        // group that Host registered.
        group.Init();
        group.OnOpen();
        Say("XUiC_CharacterSheetWindowGroup", "open: buff list setFirstEntry " + buffs.setFirstEntry + ", characterwindow open " + GameManager.Instance.windowManager.IsWindowOpen("characterwindow")
            + ", selected '" + selector.Selected + "', equipment IsOpen " + XUiM_PlayerEquipment.IsOpen);
        group.OnClose();
        Say("XUiC_CharacterSheetWindowGroup", "closed: equipment IsOpen " + XUiM_PlayerEquipment.IsOpen);
    }

    static void ColorPicker()
    {
        Host.NewScene(false);
        XUiV_Texture square, strip;
        XUiV_Sprite cursor, final;
        XUiC_ColorPicker picker = Host.ColorPicker(out square, out strip, out cursor, out final);
        picker.Init();
        // The textures are kept so they can be compared later: a different square texture after
        // the colour is set shows a redraw.
        Texture2D s = (Texture2D)square.Texture;
        Texture2D h = (Texture2D)strip.Texture;
        // GetPixel(99, 0) is the last column of the first row of the 100x100 square; row 33 is
        // about a third of the way along the 100-high strip.
        Say("XUiC_ColorPicker", "init drew square " + s.width + "x" + s.height + " (top right " + s.GetPixel(99, 0) + ") and hue strip " + h.width + "x" + h.height + " (row 33 " + h.GetPixel(0, 33) + ")");
        int changes = 0;
        // Each change event adds one to changes and prints the colour, so the last line gives the
        // total.
        picker.OnSelectedColorChanged += c => { changes++; Say("XUiC_ColorPicker", "OnSelectedColorChanged " + c); };

        picker.SelectedColor = new Color(0.2f, 0.4f, 0.8f, 1f);
        HSVUtil hsv = HSVUtil.ConvertRgbToHsv(picker.SelectedColor);
        Say("XUiC_ColorPicker", "set " + picker.SelectedColor + ": H " + hsv.H.ToString("F1") + " S " + hsv.S.ToString("F2") + " V " + hsv.V.ToString("F2")
            + ", cursor at " + cursor.Position + ", shown " + final.Color + ", square redrawn " + (square.Texture != s));

        // (49, 19) lies inside the square drawn at (0, 0): about halfway across and a fifth of the
        // way up.
        Input.mousePosition = new Vector3(49f, 19f, 0f);
        picker.GetChildById("cpTexture").Pressed();
        // HostLoop.EndOfFrame and one Update run before the views are read, in the order a frame
        // runs them.
        HostLoop.EndOfFrame();
        picker.Update(0.02f);
        Say("XUiC_ColorPicker", "press on square at (49, 19): cursor at " + cursor.Position + ", shown " + final.Color);

        // (205, 33) is 5 pixels into the 10-wide hue strip drawn at x 200, on row 33.
        Input.mousePosition = new Vector3(205f, 33f, 0f);
        picker.GetChildById("hueTexture").Dragged();
        HostLoop.EndOfFrame();
        picker.Update(0.02f);
        picker.Update(0.02f);
        Say("XUiC_ColorPicker", "drag on hue strip at row 33: shown " + final.Color + ", changed " + changes + " times in all");
    }

    static void CharacterFrame()
    {
        Host.NewScene(true);
        XUiController skinwear;
        XUiV_Label level, name;
        XUiV_Texture head;
        XUiV_Label[] prot;
        XUiC_CharacterFrameWindow window = Host.CharacterFrame(out skinwear, out level, out name, out head, out prot);
        window.Init();
        window.OnOpen();
        window.Update(0.02f);
        Say("XUiC_CharacterFrameWindow", "level '" + level.Text + "', name '" + name.Text + "', protection " + string.Join("/", prot.Select(l => l.Text)));
        // The last UMADynamicAvatar found is taken as the preview copy; the player's own avatar
        // was made earlier, in NewScene.
        UMADynamicAvatar copy = UnityEngine.Object.FindObjectsOfType<UMADynamicAvatar>().Last();
        Say("XUiC_CharacterFrameWindow", "preview copy under '" + copy.transform.parent.gameObject.name + "', recipe race " + copy.umaData.umaRecipe.race
            + " merged " + copy.umaData.umaRecipe.merged + ", head image shows " + head.Texture.name + " " + head.Texture.width + "x" + head.Texture.height);

        // A head piece with its own protection values, passed to the handler through Host.Call,
        // which reaches methods of any access.
        XUiC_EquipmentStack stack = new XUiC_EquipmentStack { ItemStack = new ItemStack { count = 1, itemValue = new ItemValue { Slot = "head", Concussive = 10, Puncture = 4, Radiation = 1 } } };
        Host.Call(window, "OnPlayerEquipmentChanged", stack);
        Say("XUiC_CharacterFrameWindow", "equipment stack shown: " + string.Join("/", prot.Select(l => l.Text)));

        Transform pivot = copy.transform.parent;
        // Hovered twice, so the printed turn is what two hover steps add up to.
        skinwear.Hovered(true);
        skinwear.Hovered(true);
        Say("XUiC_CharacterFrameWindow", "hovered twice: preview turned " + pivot.localEulerAngles.y.ToString("F2") + " degrees");

        // The cursor holds a steelHelmet, and the head slot is already filled by clothHat; after
        // the press, the cursor and the worn list are printed to show any swap.
        XUiC_DragAndDropWindow.CurrentStack = new ItemStack { count = 1, itemValue = new ItemValue { ItemName = "steelHelmet", Slot = "head", Concussive = 20 } };
        skinwear.Pressed();
        Say("XUiC_CharacterFrameWindow", "pressed with steelHelmet: cursor now holds " + XUiC_DragAndDropWindow.CurrentStack.itemValue.ItemName
            + ", worn " + string.Join(",", Host.Player.Equipment.Select(v => v.ItemName)));
        // pivot is compared with null, which Unity's equality treats as true once the object is
        // destroyed.
        window.OnClose();
        Say("XUiC_CharacterFrameWindow", "closed: render target gone " + (pivot == null));
    }

    static void PlayerStats()
    {
        Host.NewScene(true);
        // A view and one binding per Host.Stats name are set up before Init.
        XUiC_PlayerStatsWindow window = new XUiC_PlayerStatsWindow { ViewComponent = new XUiView() };
        foreach (string stat in Host.Stats) window.Bindings.Add(new BindingItem { FieldName = stat });
        window.Init();
        string before = string.Empty;
        // Reads playerFood before OnOpen. The next two calls pass an unknown name and a null
        // FieldName, and print the returned flag to show each returns without throwing.
        window.GetBindingValue(ref before, new BindingItem { FieldName = "playerFood" });
        string unknown = string.Empty;
        Say("XUiC_PlayerStatsWindow", "before OnOpen playerFood '" + before + "'; unknown name handled " + window.GetBindingValue(ref unknown, new BindingItem { FieldName = "playerHeight" })
            + "; null name handled " + window.GetBindingValue(ref unknown, new BindingItem()));
        window.OnOpen();
        // Time.time is set to 1, 1.1 and 1.3 s with the same 0.1 s step, so the refresh count and
        // forced flag show how refreshes are spaced in time.
        foreach (float t in new[] { 1f, 1.1f, 1.3f })
        {
            Time.time = t;
            window.Update(0.1f);
            Say("XUiC_PlayerStatsWindow", "Update at " + t + " s: refreshes " + window.Refreshes + ", last forced " + window.LastRefreshForced);
        }
        Say("XUiC_PlayerStatsWindow", string.Join(", ", window.Bindings.Select(b => b.FieldName + "=" + b.Value)));
    }

    static void GraphicsOptions()
    {
        Host.NewScene(false);
        int changed = 0;
        // The subscription to this static event is never removed.
        NGuiWdwOptionsGraphics.OnGraphicsChanged += () => changed++;
        // View distance is stored as 9 before the window exists, so OnEnable has a saved value to
        // show.
        GamePrefs.Set(EnumGamePrefs.OptionsViewDistance, 9);
        NGuiWdwOptionsGraphics options = Host.OptionsWindow();
        // Awake comes before OnEnable; the hook check compares the handler's delegate with the
        // window script itself.
        options.gameObject.SendMessage("Awake");
        Say("NGuiWdwOptionsGraphics", "Awake: OK button hooked " + (Host.Find<NGuiButtonOnClickHandler>(305759).OnClickDelegate == options)
            + ", vsync list " + string.Join("|", Host.Find<UIPopupList>(307745).items) + ", preset list " + string.Join("|", Host.Find<UIPopupList>(307046).items)
            + ", resolutions " + Host.Find<UIPopupList>(307718).items.Count);
        options.gameObject.SendMessage("OnEnable");
        Say("NGuiWdwOptionsGraphics", "OnEnable in menu: view distance slider " + Host.Find<UISlider>(307202).value.ToString("F3") + ", title '" + Host.Find<UILabel>(307161).text
            + "', FOV slider " + Host.Find<UISlider>(307266).value.ToString("F3") + ", vsync '" + Host.Find<UIPopupList>(307745).value + "', locked label shown "
            + Host.Find<UILabel>(307083).gameObject.activeSelf);

        // Each Slide sets one slider and calls its handler; the next line reads the labels, the
        // LOD slider and the prefs that the handlers left.
        Host.Slide(options, 307202, 1f, "OnViewDistValueChanged");
        Host.Slide(options, 307266, 0.5f, "OnFOVValueChanged");
        Host.Slide(options, 307594, 0.1f, "OnLODDistValueChanged");
        Host.Slide(options, 307450, 0.7f, "OnGammaChanged");
        Host.Slide(options, 307524, 0.3f, "OnWaterParticleLimiterChanged");
        Host.Slide(options, 307691, 0.6f, "OnHudOpacityValueChanged");
        Host.Slide(options, 307320, 0.5f, "OnGlobalOpacityBackgroundChanged");
        Say("NGuiWdwOptionsGraphics", "handlers: view distance '" + Host.Find<UILabel>(307130).text + "', FOV '" + Host.Find<UILabel>(307243).text + "', LOD slider "
            + Host.Find<UISlider>(307594).value + ", live " + Host.Prefs(GamePrefs.Instance.Values, EnumGamePrefs.OptionsGamma, EnumGamePrefs.OptionsWaterParticleLimiter,
            EnumGamePrefs.OptionsHudOpacity) + ", particle limiter " + WaterSplashCubes.particleLimiter);

        EnumGamePrefs[] shown = { EnumGamePrefs.OptionsViewDistance, EnumGamePrefs.OptionsFieldOfView, EnumGamePrefs.OptionsLODDistance, EnumGamePrefs.OptionsGamma,
            EnumGamePrefs.OptionsBackgroundGlobalOpacity, EnumGamePrefs.OptionsHudOpacity, EnumGamePrefs.OptionsGraphicsQuality, EnumGamePrefs.OptionsVsync };
        // The third vsync entry is chosen before clicking 305770, so the saved prefs and
        // QualitySettings.vSyncCount printed next show what was applied.
        Host.Find<UIPopupList>(307745).value = Host.Find<UIPopupList>(307745).items[2];
        Host.Click(305770);
        Say("NGuiWdwOptionsGraphics", "Apply saved: " + Host.Prefs(GamePrefs.Instance.Saved, shown) + "; vSyncCount " + QualitySettings.vSyncCount + ", XUi background opacity "
            + XUi.Instance.BackgroundGlobalOpacity + ", OnGraphicsChanged " + changed + ", options manager: " + string.Join(", ", GameOptionsManager.Log));

        // View distance is slid to 0 and 303482 is clicked; the saved value is printed to see
        // whether the earlier saved value survived.
        Host.Slide(options, 307202, 0f, "OnViewDistValueChanged");
        Host.Click(303482);
        Say("NGuiWdwOptionsGraphics", "Cancel: saved view distance still " + GamePrefs.Instance.Saved[EnumGamePrefs.OptionsViewDistance] + ", windows: "
            + string.Join(", ", GameManager.Instance.windowManager.Log));

        Host.Click(305787);
        Say("NGuiWdwOptionsGraphics", "Defaults saved: " + Host.Prefs(GamePrefs.Instance.Saved, shown) + ", OnGraphicsChanged " + changed);

        // Choosing the first preset and then clicking the list runs its handler; the stored
        // quality pref and the last options-manager line show the result.
        Host.Find<UIPopupList>(307046).value = Host.Find<UIPopupList>(307046).items[0];
        Host.Click(307046);
        Say("NGuiWdwOptionsGraphics", "preset " + Host.Find<UIPopupList>(307046).value + ": stored " + GamePrefs.GetInt(EnumGamePrefs.OptionsGraphicsQuality) + ", " + GameOptionsManager.Log.Last());

        Host.Click(305759);
        Say("NGuiWdwOptionsGraphics", "OK: saved " + Host.Prefs(GamePrefs.Instance.Saved, shown) + ", windows: " + string.Join(", ", GameManager.Instance.windowManager.Log.Skip(2)));

        // The scene was made without a world, so the second OnEnable is the first with a world and
        // primary player; slider alpha, collider state and locked label show what changes.
        GameManager.Instance.World = new World { PrimaryPlayer = Host.Player };
        options.gameObject.SendMessage("OnEnable");
        Say("NGuiWdwOptionsGraphics", "OnEnable in a world: view distance slider alpha " + Host.Find<UISlider>(307202).alpha + ", collider on "
            + Host.Find<UISlider>(307202).GetComponent<BoxCollider>().enabled + ", title '" + Host.Find<UILabel>(307161).text + "', locked label shown "
            + Host.Find<UILabel>(307083).gameObject.activeSelf);
    }
}
