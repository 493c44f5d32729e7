using System;
using System.IO;
using System.Linq;
using UMA;
using UnityEngine;

/// <summary>Runs each of B1–B9 from its host call and prints what came out.</summary>
public static class Program
{
    public static void Main()
    {
        B1(); B2(); B3(); B4(); B5(); B6(); B7(); B8(); B9();
    }

    static void Say(string job, string text)
    {
        Console.WriteLine(job + " " + text);
    }

    static void B1()
    {
        Host.NewScene(true);
        GameManager.Instance.World.Remote = true;
        MemoryStream bytes = new MemoryStream();
        new NetPackageSimpleRPC(42, SimpleRPCType.Activate).write(new BinaryWriter(bytes));
        bytes.Position = 0;
        NetPackageSimpleRPC p = (NetPackageSimpleRPC)NetPackageManager.ParsePackage(new BinaryReader(bytes), new ClientInfo { playerName = "peer" });
        Say("B1", "read " + p.GetType().Name + " from " + bytes.Length + " bytes: id " + p.entityId + ", type " + p.type);
        Connection c = new Connection();
        p.ProcessPackage(GameManager.Instance.World, c);
        Say("B1", "callbacks: " + string.Join("; ", c.Calls));
    }

    static void B2()
    {
        Host.NewScene(true);
        MemoryStream bytes = new MemoryStream();
        new NetPackageRequestToEnterGame().write(new BinaryWriter(bytes));
        bytes.Position = 0;
        NetPackage p = NetPackageManager.ParsePackage(new BinaryReader(bytes), new ClientInfo { entityId = 5, playerName = "newcomer" });
        Connection c = new Connection();
        p.ProcessPackage(GameManager.Instance.World, c);
        Say("B2", p.GetType().Name + " callbacks: " + string.Join("; ", c.Calls));
    }

    static void B3()
    {
        Host.NewScene(false);
        GameObject button = new GameObject("button");
        UIInputRelay relay = button.AddComponent<UIInputRelay>();
        RelayReceiver receiver = new GameObject("receiver").AddComponent<RelayReceiver>();
        relay.receiver = receiver;
        button.SendMessage("OnPress", true);
        button.SendMessage("OnHover", false);
        Say("B3", "receiver got: " + string.Join("; ", receiver.Calls));
        relay.receiver = null;
        button.SendMessage("OnPress", true);
        relay.receiver = new GameObject("plain").AddComponent<EModelBase>();
        button.SendMessage("OnHover", true);
        Say("B3", "no receiver, then one without the methods: receiver still has " + receiver.Calls.Count + " calls, no error");
    }

    static void B4()
    {
        Host.NewScene(false);
        GameObject option = new GameObject("gammaOption");
        UIOptionsGraphicsHoverInfo info = option.AddComponent<UIOptionsGraphicsHoverInfo>();
        info.HoverInfoHeader = "xuiOptionsVideoGamma";
        info.HoverInfoBody = "xuiOptionsVideoGammaDesc";
        info.UseHeaderFontForContent = true;
        option.SendMessage("Awake");
        Say("B4", "collider is trigger: " + option.GetComponent<BoxCollider>().isTrigger);
        NGuiWdwInfoPopup popup = NGuiWdwInfoPopup.Instance;
        option.SendMessage("OnHover", true);
        Say("B4", "hover on: shown " + popup.IsShown + ", header '" + popup.Header + "', body '" + popup.Body + "', header font " + popup.UseHeaderFontForContent);
        option.SendMessage("OnHover", false);
        Say("B4", "hover off: shown " + popup.IsShown);
        info.UseLocalization = false;
        option.SendMessage("OnHover", true);
        Say("B4", "without localization: header '" + popup.Header + "', body '" + popup.Body + "'");
        option.SendMessage("OnDisable");
        Say("B4", "disabled while hovered: shown " + popup.IsShown);
    }

    static void B5()
    {
        Host.NewScene(true);
        XUiC_ActiveBuffList buffs;
        XUiC_WindowSelector selector;
        XUiC_CharacterSheetWindowGroup group = Host.CharacterSheet(out buffs, out selector);
        group.Init();
        group.OnOpen();
        Say("B5", "open: buff list setFirstEntry " + buffs.setFirstEntry + ", characterwindow open " + GameManager.Instance.windowManager.IsWindowOpen("characterwindow")
            + ", selected '" + selector.Selected + "', equipment IsOpen " + XUiM_PlayerEquipment.IsOpen);
        group.OnClose();
        Say("B5", "closed: equipment IsOpen " + XUiM_PlayerEquipment.IsOpen);
    }

    static void B6()
    {
        Host.NewScene(false);
        XUiV_Texture square, strip;
        XUiV_Sprite cursor, final;
        XUiC_ColorPicker picker = Host.ColorPicker(out square, out strip, out cursor, out final);
        picker.Init();
        Texture2D s = (Texture2D)square.Texture;
        Texture2D h = (Texture2D)strip.Texture;
        Say("B6", "init drew square " + s.width + "x" + s.height + " (top right " + s.GetPixel(99, 0) + ") and hue strip " + h.width + "x" + h.height + " (row 33 " + h.GetPixel(0, 33) + ")");
        int changes = 0;
        picker.OnSelectedColorChanged += c => { changes++; Say("B6", "OnSelectedColorChanged " + c); };

        picker.SelectedColor = new Color(0.2f, 0.4f, 0.8f, 1f);
        HSVUtil hsv = HSVUtil.ConvertRgbToHsv(picker.SelectedColor);
        Say("B6", "set " + picker.SelectedColor + ": H " + hsv.H.ToString("F1") + " S " + hsv.S.ToString("F2") + " V " + hsv.V.ToString("F2")
            + ", cursor at " + cursor.Position + ", shown " + final.Color + ", square redrawn " + (square.Texture != s));

        Input.mousePosition = new Vector3(49f, 19f, 0f);
        picker.GetChildById("cpTexture").Pressed();
        HostLoop.EndOfFrame();
        picker.Update(0.02f);
        Say("B6", "press on square at (49, 19): cursor at " + cursor.Position + ", shown " + final.Color);

        Input.mousePosition = new Vector3(205f, 33f, 0f);
        picker.GetChildById("hueTexture").Dragged();
        HostLoop.EndOfFrame();
        picker.Update(0.02f);
        picker.Update(0.02f);
        Say("B6", "drag on hue strip at row 33: shown " + final.Color + ", changed " + changes + " times in all");
    }

    static void B7()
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
        Say("B7", "level '" + level.Text + "', name '" + name.Text + "', protection " + string.Join("/", prot.Select(l => l.Text)));
        UMADynamicAvatar copy = UnityEngine.Object.FindObjectsOfType<UMADynamicAvatar>().Last();
        Say("B7", "preview copy under '" + copy.transform.parent.gameObject.name + "', recipe race " + copy.umaData.umaRecipe.race
            + " merged " + copy.umaData.umaRecipe.merged + ", head image shows " + head.Texture.name + " " + head.Texture.width + "x" + head.Texture.height);

        XUiC_EquipmentStack stack = new XUiC_EquipmentStack { ItemStack = new ItemStack { count = 1, itemValue = new ItemValue { Slot = "head", Concussive = 10, Puncture = 4, Radiation = 1 } } };
        Host.Call(window, "OnPlayerEquipmentChanged", stack);
        Say("B7", "equipment stack shown: " + string.Join("/", prot.Select(l => l.Text)));

        Transform pivot = copy.transform.parent;
        skinwear.Hovered(true);
        skinwear.Hovered(true);
        Say("B7", "hovered twice: preview turned " + pivot.localEulerAngles.y.ToString("F2") + " degrees");

        XUiC_DragAndDropWindow.CurrentStack = new ItemStack { count = 1, itemValue = new ItemValue { ItemName = "steelHelmet", Slot = "head", Concussive = 20 } };
        skinwear.Pressed();
        Say("B7", "pressed with steelHelmet: cursor now holds " + XUiC_DragAndDropWindow.CurrentStack.itemValue.ItemName
            + ", worn " + string.Join(",", Host.Player.Equipment.Select(v => v.ItemName)));
        window.OnClose();
        Say("B7", "closed: render target gone " + (pivot == null));
    }

    static void B8()
    {
        Host.NewScene(true);
        XUiC_PlayerStatsWindow window = new XUiC_PlayerStatsWindow { ViewComponent = new XUiView() };
        foreach (string stat in Host.Stats) window.Bindings.Add(new BindingItem { FieldName = stat });
        window.Init();
        string before = string.Empty;
        window.GetBindingValue(ref before, new BindingItem { FieldName = "playerFood" });
        string unknown = string.Empty;
        Say("B8", "before OnOpen playerFood '" + before + "'; unknown name handled " + window.GetBindingValue(ref unknown, new BindingItem { FieldName = "playerHeight" })
            + "; null name handled " + window.GetBindingValue(ref unknown, new BindingItem()));
        window.OnOpen();
        foreach (float t in new[] { 1f, 1.1f, 1.3f })
        {
            Time.time = t;
            window.Update(0.1f);
            Say("B8", "Update at " + t + " s: refreshes " + window.Refreshes + ", last forced " + window.LastRefreshForced);
        }
        Say("B8", string.Join(", ", window.Bindings.Select(b => b.FieldName + "=" + b.Value)));
    }

    static void B9()
    {
        Host.NewScene(false);
        int changed = 0;
        NGuiWdwOptionsGraphics.OnGraphicsChanged += () => changed++;
        GamePrefs.Set(EnumGamePrefs.OptionsViewDistance, 9);
        NGuiWdwOptionsGraphics options = Host.OptionsWindow();
        options.gameObject.SendMessage("Awake");
        Say("B9", "Awake: OK button hooked " + (Host.Find<NGuiButtonOnClickHandler>(305759).OnClickDelegate == options)
            + ", vsync list " + string.Join("|", Host.Find<UIPopupList>(307745).items) + ", preset list " + string.Join("|", Host.Find<UIPopupList>(307046).items)
            + ", resolutions " + Host.Find<UIPopupList>(307718).items.Count);
        options.gameObject.SendMessage("OnEnable");
        Say("B9", "OnEnable in menu: view distance slider " + Host.Find<UISlider>(307202).value.ToString("F3") + ", title '" + Host.Find<UILabel>(307161).text
            + "', FOV slider " + Host.Find<UISlider>(307266).value.ToString("F3") + ", vsync '" + Host.Find<UIPopupList>(307745).value + "', locked label shown "
            + Host.Find<UILabel>(307083).gameObject.activeSelf);

        Host.Slide(options, 307202, 1f, "OnViewDistValueChanged");
        Host.Slide(options, 307266, 0.5f, "OnFOVValueChanged");
        Host.Slide(options, 307594, 0.1f, "OnLODDistValueChanged");
        Host.Slide(options, 307450, 0.7f, "OnGammaChanged");
        Host.Slide(options, 307524, 0.3f, "OnWaterParticleLimiterChanged");
        Host.Slide(options, 307691, 0.6f, "OnHudOpacityValueChanged");
        Host.Slide(options, 307320, 0.5f, "OnGlobalOpacityBackgroundChanged");
        Say("B9", "handlers: view distance '" + Host.Find<UILabel>(307130).text + "', FOV '" + Host.Find<UILabel>(307243).text + "', LOD slider "
            + Host.Find<UISlider>(307594).value + ", live " + Host.Prefs(GamePrefs.Instance.Values, EnumGamePrefs.OptionsGamma, EnumGamePrefs.OptionsWaterParticleLimiter,
            EnumGamePrefs.OptionsHudOpacity) + ", particle limiter " + WaterSplashCubes.particleLimiter);

        EnumGamePrefs[] shown = { EnumGamePrefs.OptionsViewDistance, EnumGamePrefs.OptionsFieldOfView, EnumGamePrefs.OptionsLODDistance, EnumGamePrefs.OptionsGamma,
            EnumGamePrefs.OptionsBackgroundGlobalOpacity, EnumGamePrefs.OptionsHudOpacity, EnumGamePrefs.OptionsGraphicsQuality, EnumGamePrefs.OptionsVsync };
        Host.Find<UIPopupList>(307745).value = Host.Find<UIPopupList>(307745).items[2];
        Host.Click(305770);
        Say("B9", "Apply saved: " + Host.Prefs(GamePrefs.Instance.Saved, shown) + "; vSyncCount " + QualitySettings.vSyncCount + ", XUi background opacity "
            + XUi.Instance.BackgroundGlobalOpacity + ", OnGraphicsChanged " + changed + ", options manager: " + string.Join(", ", GameOptionsManager.Log));

        Host.Slide(options, 307202, 0f, "OnViewDistValueChanged");
        Host.Click(303482);
        Say("B9", "Cancel: saved view distance still " + GamePrefs.Instance.Saved[EnumGamePrefs.OptionsViewDistance] + ", windows: "
            + string.Join(", ", GameManager.Instance.windowManager.Log));

        Host.Click(305787);
        Say("B9", "Defaults saved: " + Host.Prefs(GamePrefs.Instance.Saved, shown) + ", OnGraphicsChanged " + changed);

        Host.Find<UIPopupList>(307046).value = Host.Find<UIPopupList>(307046).items[0];
        Host.Click(307046);
        Say("B9", "preset " + Host.Find<UIPopupList>(307046).value + ": stored " + GamePrefs.GetInt(EnumGamePrefs.OptionsGraphicsQuality) + ", " + GameOptionsManager.Log.Last());

        Host.Click(305759);
        Say("B9", "OK: saved " + Host.Prefs(GamePrefs.Instance.Saved, shown) + ", windows: " + string.Join(", ", GameManager.Instance.windowManager.Log.Skip(2)));

        GameManager.Instance.World = new World { PrimaryPlayer = Host.Player };
        options.gameObject.SendMessage("OnEnable");
        Say("B9", "OnEnable in a world: view distance slider alpha " + Host.Find<UISlider>(307202).alpha + ", collider on "
            + Host.Find<UISlider>(307202).GetComponent<BoxCollider>().enabled + ", title '" + Host.Find<UILabel>(307161).text + "', locked label shown "
            + Host.Find<UILabel>(307083).gameObject.activeSelf);
    }
}
