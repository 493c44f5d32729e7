/*
 * Exercises game-side UI controllers: the character sheet window group, the colour picker, the
 * character frame with its player preview, and the player stats window. Every test first resets
 * the world with Host.NewScene, builds a controller through a Host factory whose out parameters
 * hand back the child views, then drives Init, OnOpen, Update and OnClose in the order the game
 * would. Assertions read those child views plus global state such as the window manager's log, the
 * static XUiM_PlayerEquipment.IsOpen flag and Unity's Time and Input values. The stats tests reach
 * the window only through GetBindingValue, by way of the Value helper.
 */
using System.Linq;
using UMA;
using UnityEngine;
using Xunit;

namespace GameSideTests
{
    public class XUiTests
    {
        [Fact]
        public void CharacterSheetOpensCharacterWindowOnEquipment()
        {
            Host.NewScene(true);
            XUiC_ActiveBuffList buffs;
            XUiC_WindowSelector selector;
            // The out parameters expose the buff list and window selector that the group wires up,
            // so later asserts can check what OnOpen did to them.
            var group = Host.CharacterSheet(out buffs, out selector);
            group.Init();
            group.OnOpen();
            // OnOpen must have told the buff list to select its first entry.
            Assert.True(buffs.setFirstEntry);
            Assert.Equal(new[] { "open characterwindow" }, GameManager.Instance.windowManager.Log);
            Assert.Equal("equipment", selector.Selected);
            Assert.True(XUiM_PlayerEquipment.IsOpen);
            // A second OnOpen while already open must not queue another open command, so the log
            // still holds exactly one entry.
            group.OnOpen();
            Assert.Single(GameManager.Instance.windowManager.Log);
            // OnClose is what clears the static equipment-open flag set during OnOpen.
            group.OnClose();
            Assert.False(XUiM_PlayerEquipment.IsOpen);
        }

        [Fact]
        public void ColorPickerSetsAndSamplesHueSaturationValue()
        {
            Host.NewScene(false);
            XUiV_Texture square, strip;
            XUiV_Sprite cursor, final;
            var picker = Host.ColorPicker(out square, out strip, out cursor, out final);
            picker.Init();
            // Init has already filled both textures. Column 99 of the square's first row reads red
            // 0.99, and the sampled strip pixel reads full green.
            Assert.Equal(0.99f, ((Texture2D)square.Texture).GetPixel(99, 0).r, 3);
            Assert.Equal(1f, ((Texture2D)strip.Texture).GetPixel(5, 33).g, 3);
            var changes = new System.Collections.Generic.List<Color>();
            // Every colour the picker emits is recorded, so the test can count events as well as
            // read their values.
            picker.OnSelectedColorChanged += changes.Add;

            var before = square.Texture;
            // (0.2, 0.4, 0.8) has value 0.8, saturation (0.8 - 0.2) / 0.8 = 0.75 and hue 220
            // degrees. The cursor lands at (75, -80).
            picker.SelectedColor = new Color(0.2f, 0.4f, 0.8f);
            Assert.Equal("(75, -80)", cursor.Position.ToString());
            Assert.Equal(75.0, cursor.UiTransform.localPosition.x, 3);
            Assert.Equal(0.8f, final.Color.b, 3);
            // Setting a colour rebuilds the square texture. Unity's overloaded == reports the old
            // texture as null, which means it was destroyed rather than left behind.
            Assert.NotSame(before, square.Texture);
            Assert.True(before == null);

            Input.mousePosition = new Vector3(49f, 19f, 0f);
            picker.GetChildById("cpTexture").Pressed();
            // An Update in the same frame as the press emits nothing. Sampling happens only once
            // the frame has ended.
            picker.Update(0.02f);
            Assert.Empty(changes);
            HostLoop.EndOfFrame();
            // Two Updates after the frame end still yield a single event, so an unchanged sample
            // is not re-emitted.
            picker.Update(0.02f);
            picker.Update(0.02f);
            Assert.Equal("(50, -80)", cursor.Position.ToString());
            // Hue 220 and value 0.8 are kept while saturation drops to 0.5. That gives max 0.8 and
            // min 0.4, with green 0.4 + 0.4 / 3 ≈ 0.533.
            Assert.Equal("RGBA(0.400, 0.533, 0.800, 1.000)", Assert.Single(changes).ToString());

            Input.mousePosition = new Vector3(205f, 33f, 0f);
            picker.GetChildById("hueTexture").Pressed();
            HostLoop.EndOfFrame();
            picker.Update(0.02f);
            // A hue-strip press changes only the hue, to 120 degrees. With saturation 0.5 and
            // value 0.8 still in place, the result is 0.4 / 0.8 / 0.4.
            Assert.Equal("RGBA(0.400, 0.800, 0.400, 1.000)", changes.Last().ToString());
            // The final swatch must show the same colour that was last emitted.
            Assert.Equal(final.Color.ToString(), changes.Last().ToString());
        }

        [Fact]
        public void CharacterFrameShowsPlayerPreviewAndEquips()
        {
            Host.NewScene(true);
            XUiController skinwear;
            XUiV_Label level, name;
            XUiV_Texture head;
            XUiV_Label[] prot;
            var window = Host.CharacterFrame(out skinwear, out level, out name, out head, out prot);
            window.Init();
            window.OnOpen();
            window.Update(0.02f);
            Assert.Equal("等级 7", level.Text);
            Assert.Equal("SURVIVOR", name.Text);
            // The six protection labels are joined in display order.
            Assert.Equal("10/7/0/3/5/2", string.Join("/", prot.Select(l => l.Text)));

            // The preview is a second avatar, found as the last one in the scene and distinct from
            // the player's own. It is built from a merged HumanMale recipe and hangs under a
            // "playerSkin" pivot.
            var copy = Object.FindObjectsOfType<UMADynamicAvatar>().Last();
            Assert.NotSame(Host.Player.GetComponentInChildren<UMADynamicAvatar>(), copy);
            Assert.Equal("HumanMale", copy.umaData.umaRecipe.race);
            Assert.True(copy.umaData.umaRecipe.merged);
            Transform pivot = copy.transform.parent;
            Assert.Equal("playerSkin", pivot.gameObject.name);
            // The layer and the 300-pixel-high head texture are only checked after a second
            // Update.
            window.Update(0.02f);
            Assert.Equal(11, copy.gameObject.layer);
            Assert.Equal(300, head.Texture.height);

            Time.deltaTime = 0.5f;
            // One hover call with deltaTime 0.5 leaves the pivot at 5 degrees of yaw.
            skinwear.Hovered(true);
            Assert.Equal(5f, pivot.localEulerAngles.y);

            var stack = new XUiC_EquipmentStack { ItemStack = new ItemStack { count = 1, itemValue = new ItemValue { Concussive = 10, Radiation = 1 } } };
            // The handler is invoked by name. The labels are then replaced by the new stack's
            // values, not added to the old ones: Concussive 10 fills the first slot, Radiation 1
            // the third, and the former 7 becomes 0.
            Host.Call(window, "OnPlayerEquipmentChanged", stack);
            Assert.Equal("10/0/1/0/0/0", string.Join("/", prot.Select(l => l.Text)));

            XUiC_DragAndDropWindow.CurrentStack = new ItemStack { count = 1, itemValue = new ItemValue { ItemName = "steelHelmet", Slot = "head" } };
            // Pressing with a dragged helmet equips it and hands the previously worn clothHat back
            // as the dragged stack.
            skinwear.Pressed();
            Assert.Equal("clothHat", XUiC_DragAndDropWindow.CurrentStack.itemValue.ItemName);
            Assert.Contains(Host.Player.Equipment, v => v.ItemName == "steelHelmet");

            window.OnClose();
            // Closing the window destroys the preview pivot, so Unity's == reports it as null.
            Assert.True(pivot == null);
        }

        /// <summary>
        /// Returns the bound value when GetBindingValue handles the field, and "false" when it
        /// doesn't. If the field is handled but nothing is written, the seed "unset" comes back
        /// unchanged.
        /// </summary>
        static string Value(XUiController window, string field)
        {
            string v = "unset";
            return window.GetBindingValue(ref v, new BindingItem { FieldName = field }) ? v : "false";
        }

        [Fact]
        public void StatsBindingsGiveValuesAndLabels()
        {
            Host.NewScene(true);
            var window = new XUiC_PlayerStatsWindow { ViewComponent = new XUiView() };
            window.Init();
            window.OnOpen();
            // Values come back in Host.Stats order. Name fields yield a prefixed label, and value
            // fields yield formatted numbers.
            var values = Host.Stats.Select(f => Value(window, f)).ToArray();
            Assert.Equal(new[] { "70.5", "统计:Deaths", "2", "统计:Food", "12.50", "统计:FoodPercent", "0.5", "40", "统计:ItemsCrafted", "7", "统计:Level", "0.25",
                "90", "统计:LongestLife", "1", "统计:PlayerKills", "8.5", "统计:KMTraveled", "33.33", "统计:Water", "0.75", "95", "统计:Wellness", "0.95", "123",
                "统计:ZombieKills" }, values);
        }

        [Fact]
        public void BeforeOpenEmptyAndUnknownOrNullNamesUnhandled()
        {
            Host.NewScene(true);
            var window = new XUiC_PlayerStatsWindow { ViewComponent = new XUiView() };
            // Before OnOpen, a value field yields an empty string while its name field already
            // yields the label. Unknown and null field names are not handled, so the helper
            // returns "false".
            Assert.Equal("", Value(window, "playerFood"));
            Assert.Equal("统计:Food", Value(window, "playerFoodname"));
            Assert.Equal("false", Value(window, "playerHeight"));
            Assert.Equal("false", Value(window, null));
        }

        [Fact]
        public void RefreshAtMostEveryQuarterSecondFullOnceAfterOpen()
        {
            Host.NewScene(true);
            var window = new XUiC_PlayerStatsWindow { ViewComponent = new XUiView() };
            window.Bindings.Add(new BindingItem { FieldName = "playerLevel" });
            window.OnOpen();
            var seen = new System.Collections.Generic.List<string>();
            // After OnOpen, the first Update at t=1 forces a refresh. At 1.2 it is less than 0.25
            // s since the last one, so nothing happens. At 1.26 the gap is at least 0.25 s, giving
            // a second, unforced refresh. At 1.4 the gap is again too short.
            foreach (float t in new[] { 1f, 1.2f, 1.26f, 1.4f })
            {
                Time.time = t;
                window.Update(0.02f);
                seen.Add(window.Refreshes + ":" + window.LastRefreshForced);
            }
            Assert.Equal(new[] { "1:True", "1:True", "2:False", "2:False" }, seen);
            Assert.Equal("7", window.Bindings[0].Value);
            window.ViewComponent.IsVisible = false;
            Time.time = 5f;
            // A hidden view does not refresh, even 3.6 s later.
            window.Update(0.02f);
            Assert.Equal(2, window.Refreshes);
            window.OnOpen();
            window.ViewComponent.IsVisible = true;
            // Reopening arms a forced refresh again, and the next visible Update performs it.
            window.Update(0.02f);
            Assert.True(window.LastRefreshForced);
        }
    }
}
