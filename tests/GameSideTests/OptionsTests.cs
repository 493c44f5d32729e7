using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace GameSideTests
{
    public class OptionsTests
    {
        static NGuiWdwOptionsGraphics Open(bool inWorld)
        {
            Host.NewScene(inWorld);
            var options = Host.OptionsWindow();
            options.gameObject.SendMessage("Awake");
            options.gameObject.SendMessage("OnEnable");
            return options;
        }

        [Fact]
        public void AwakeHooksButtonsFillsListsAndOnEnableLoadsPrefs()
        {
            Host.NewScene(false);
            GamePrefs.Set(EnumGamePrefs.OptionsVsync, 2);
            GamePrefs.Set(EnumGamePrefs.OptionsDOF, true);
            var options = Host.OptionsWindow();
            options.gameObject.SendMessage("Awake");
            foreach (int id in new[] { 305759, 303482, 305770, 305787, 307046 })
            {
                Assert.Same(options, Host.Find<NGuiButtonOnClickHandler>(id).OnClickDelegate);
            }
            Assert.Equal(new[] { "308358", "308365", "308370" }, Host.Find<UIPopupList>(307745).items);
            Assert.Equal(3, Host.Find<UIPopupList>(308031).items.Count);
            Assert.Empty(Host.Find<UIPopupList>(307718).items);
            options.gameObject.SendMessage("OnEnable");
            Assert.Equal("308370", Host.Find<UIPopupList>(307745).value);
            Assert.True(Host.Find<UICheckbox>(308079).isChecked);
            Assert.True(Host.Find<UICheckbox>(308117).isChecked);
            Assert.Equal("视距", Host.Find<UILabel>(307161).text);
            Assert.True(Host.Find<UISlider>(307202).GetComponent<BoxCollider>().enabled);
            Assert.False(Host.Find<UILabel>(307083).gameObject.activeSelf);
        }

        [Fact]
        public void ViewDistanceIsGreyedInAWorld()
        {
            Open(true);
            var slider = Host.Find<UISlider>(307202);
            Assert.Equal(0.35f, slider.alpha);
            Assert.False(slider.GetComponent<BoxCollider>().enabled);
            Assert.False(slider.thumb.GetComponent<UISprite>().enabled);
            Assert.Equal("68528视距", Host.Find<UILabel>(307161).text);
            Assert.True(Host.Find<UILabel>(307083).gameObject.activeSelf);
        }

        [Fact]
        public void SliderMappingsAndLodFloor()
        {
            Host.NewScene(false);
            GamePrefs.Set(EnumGamePrefs.OptionsViewDistance, 20);
            GamePrefs.Set(EnumGamePrefs.OptionsFieldOfView, 57);
            var options = Host.OptionsWindow();
            options.gameObject.SendMessage("Awake");
            options.gameObject.SendMessage("OnEnable");
            Assert.Equal(1f, Host.Find<UISlider>(307202).value);
            Assert.Equal(0.2f, Host.Find<UISlider>(307266).value, 4);

            Host.Slide(options, 307202, 4f / 7f, "OnViewDistValueChanged");
            Assert.Equal("9", Host.Find<UILabel>(307130).text);
            Host.Slide(options, 307266, 0.999f, "OnFOVValueChanged");
            Assert.Equal("84", Host.Find<UILabel>(307243).text);
            Host.Slide(options, 307594, 0.1f, "OnLODDistValueChanged");
            Assert.Equal(0.25f, Host.Find<UISlider>(307594).value);
            Assert.Equal(4, GamePrefs.GetInt(EnumGamePrefs.OptionsGraphicsQuality));
            Host.Click(305770);
            Assert.Equal(9, GamePrefs.Instance.Saved[EnumGamePrefs.OptionsViewDistance]);
            Assert.Equal(84, GamePrefs.Instance.Saved[EnumGamePrefs.OptionsFieldOfView]);
            Assert.Equal(0.25f, GamePrefs.Instance.Saved[EnumGamePrefs.OptionsLODDistance]);
        }

        [Fact]
        public void OkAppliesSavesClosesAndRaisesChanged()
        {
            var options = Open(false);
            int changed = 0;
            NGuiWdwOptionsGraphics.NGuiGraphicsOptionsChanged count = () => changed++;
            NGuiWdwOptionsGraphics.OnGraphicsChanged += count;
            try
            {
                Host.Slide(options, 307450, 0.7f, "OnGammaChanged");
                Host.Slide(options, 307524, 0.3f, "OnWaterParticleLimiterChanged");
                Assert.Equal(0.3f, WaterSplashCubes.particleLimiter);
                Assert.Equal(0.7f, GamePrefs.GetFloat(EnumGamePrefs.OptionsGamma));
                Host.Slide(options, 307392, 0.5f, "OnGlobalOpacityForegroundChanged");
                Host.Find<UIPopupList>(307973).value = "308519";
                Host.Find<UICheckbox>(308237).isChecked = false;
                Host.Click(305759);
                var saved = GamePrefs.Instance.Saved;
                Assert.Equal(0.7f, saved[EnumGamePrefs.OptionsGamma]);
                Assert.Equal(1f, saved[EnumGamePrefs.OptionsHudOpacity]);
                Assert.Equal(2, saved[EnumGamePrefs.OptionsMotionBlur]);
                Assert.Equal(false, saved[EnumGamePrefs.OptionsShowCrosshair]);
                Assert.Equal(0.6f, XUi.Instance.ForegroundGlobalOpacity, 4);
                Assert.Equal(2, Camera.main.GetComponent<AmplifyMotionEffect>().QualityLevel);
                Assert.Equal(new[] { "close OptionsGraphics", "open OptionsSelect" }, GameManager.Instance.windowManager.Log);
                Assert.Equal(new[] { "ApplyAllOptions" }, GameOptionsManager.Log);
                Assert.Equal(1, changed);
            }
            finally { NGuiWdwOptionsGraphics.OnGraphicsChanged -= count; }
        }

        [Fact]
        public void CancelClosesWithoutSaving()
        {
            var options = Open(false);
            var before = new Dictionary<EnumGamePrefs, object>(GamePrefs.Instance.Saved);
            Host.Slide(options, 307202, 0f, "OnViewDistValueChanged");
            Host.Find<UICheckbox>(308156).isChecked = true;
            Host.Click(303482);
            Assert.Equal(before, GamePrefs.Instance.Saved);
            Assert.Empty(GameOptionsManager.Log);
            Assert.Equal(new[] { "close OptionsGraphics", "open OptionsSelect" }, GameManager.Instance.windowManager.Log);
        }

        [Fact]
        public void DefaultsResetReloadAndSaveAndPresetReloads()
        {
            var options = Open(false);
            GamePrefs.Set(EnumGamePrefs.OptionsFieldOfView, 80);
            GamePrefs.Set(EnumGamePrefs.OptionsVsync, 0);
            Host.Click(305787);
            Assert.Equal(65, GamePrefs.Instance.Saved[EnumGamePrefs.OptionsFieldOfView]);
            Assert.Equal("308365", Host.Find<UIPopupList>(307745).value);
            Assert.Equal(new[] { "ResetGameOptions Graphics", "ApplyAllOptions" }, GameOptionsManager.Log);

            Host.Find<UIPopupList>(307046).value = "308400";
            Host.Click(307046);
            Assert.Equal(3, GamePrefs.GetInt(EnumGamePrefs.OptionsGraphicsQuality));
            Assert.Equal("SetGraphicsQuality 3", GameOptionsManager.Log[2]);
            Assert.Equal("308400", Host.Find<UIPopupList>(307046).value);
            Assert.Equal(3, GameOptionsManager.Log.Count);
        }
    }
}
