/*
 * Supplies the text for a player stats window: the UI asks for a value by binding field name, and
 * each name resolves to either a localized caption or a figure read through XUiM_Player from the
 * player stored when the window opens. OnOpen stores that player and marks the controller dirty.
 * While the view is visible, Update refreshes the bindings at most once every quarter second and
 * then clears the dirty flag. The name-to-case table is static, built on the first lookup and
 * shared by every instance.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class XUiC_PlayerStatsWindow : XUiController
{
    /// <summary>
    /// Set only in OnOpen. While it is null, every stat case yields an empty string, but the
    /// caption cases still return their localized text.
    /// </summary>
    private EntityPlayer player;
    /// <summary>
    /// Time.time after which the next binding refresh may run. It starts at 0, so the first visible
    /// Update after time has advanced refreshes at once.
    /// </summary>
    private float nextUpdateTime;
    /// <summary>
    /// Maps binding field names to switch cases. Because it is static and filled lazily, one table
    /// serves all instances, and a name missing from it makes GetBindingValue return false.
    /// </summary>
    private static Dictionary<string, int> bindingIndices;

    public override void Init()
    {
        base.Init();
    }

    /// <summary>
    /// Returns true with value set when the field name is in the table. Otherwise it returns false
    /// and leaves value as the caller passed it.
    /// </summary>
    public override bool GetBindingValue(ref string value, BindingItem binding)
    {
        string fieldName = binding.FieldName;
        // A null field name skips both building the table and the lookup, and falls through to
        // false.
        if (fieldName != null)
        {
            if (bindingIndices == null)
            {
                // The capacity of 26 matches the entries, indices 0 through 25, each handled by
                // exactly one switch case below.
                bindingIndices = new Dictionary<string, int>(26)
                {
                    {
                        "playerCoreTemp",0
                    },
                    {
                        "playerDeathsname",1
                    },
                    {
                        "playerDeaths",2
                    },
                    {
                        "playerFoodname",3
                    },
                    {
                        "playerFood",4
                    },
                    {
                        "playerFoodnamePercent",5
                    },
                    {
                        "playerFoodPercent",6
                    },
                    {
                        "playerItemsCrafted",7
                    },
                    {
                        "playerItemsCraftedname",8
                    },
                    {
                        "playerLevel",9
                    },
                    {
                        "playerLevelname",10
                    },
                    {
                        "playerLevelPercent",11
                    },
                    {
                        "playerLongestLife",12
                    },
                    {
                        "playerLongestLifename",13
                    },
                    {
                        "playerPlayerKills",14
                    },
                    {
                        "playerPlayerKillsname",15
                    },
                    {
                        "playerKMTraveled",16
                    },
                    {
                        "playerKMTraveledname",17
                    },
                    {
                        "playerWater",18
                    },
                    {
                        "playerWaterkname",19
                    },
                    {
                        "playerWaterPercent",20
                    },
                    {
                        "playerWellness",21
                    },
                    {
                        "playerWellnessname",22
                    },
                    {
                        "playerWellnessPercent",23
                    },
                    {
                        "playerZombieKills",24
                    },
                    {
                        "playerZombieKillsname",25
                    },
                };
            }
            int index;
            // An index found here always has a matching case, so each successful lookup ends in a
            // return true.
            if (bindingIndices.TryGetValue(fieldName, out index))
            {
                switch (index)
                {
                    // Stat cases check player before calling XUiM_Player, so a window queried
                    // before OnOpen shows blanks instead of calling with null.
                    case 0:
                        value = this.player == null ? string.Empty : XUiM_Player.GetCoreTemp(this.player).ToString();
                        return true;
                    case 1:
                        value = Localization.Get("xuiPlayerDeaths", string.Empty);
                        return true;
                    case 2:
                        value = this.player == null ? string.Empty : XUiM_Player.GetDeaths(this.player).ToString();
                        return true;
                    case 3:
                        value = Localization.Get("xuiPlayerFood", string.Empty);
                        return true;
                    // Food is formatted with "F2", two decimal places, so for example 87.456 shows
                    // as "87.46", while most other stats use default ToString.
                    case 4:
                        value = this.player == null ? string.Empty : XUiM_Player.GetFood(this.player).ToString("F2");
                        return true;
                    case 5:
                        value = Localization.Get("xuiPlayerFoodPercent", string.Empty);
                        return true;
                    case 6:
                        value = this.player == null ? string.Empty : XUiM_Player.GetFoodPercent(this.player).ToString();
                        return true;
                    case 7:
                        value = this.player == null ? string.Empty : XUiM_Player.GetItemsCrafted(this.player).ToString();
                        return true;
                    case 8:
                        value = Localization.Get("xuiPlayerItemsCrafted", string.Empty);
                        return true;
                    case 9:
                        value = this.player == null ? string.Empty : XUiM_Player.GetLevel(this.player).ToString();
                        return true;
                    case 10:
                        value = Localization.Get("xuiPlayerLevel", string.Empty);
                        return true;
                    case 11:
                        value = this.player == null ? string.Empty : XUiM_Player.GetLevelPercent(this.player).ToString();
                        return true;
                    case 12:
                        value = this.player == null ? string.Empty : XUiM_Player.GetLongestLife(this.player).ToString();
                        return true;
                    case 13:
                        value = Localization.Get("xuiPlayerLongestLife", string.Empty);
                        return true;
                    case 14:
                        value = this.player == null ? string.Empty : XUiM_Player.GetPlayerKills(this.player).ToString();
                        return true;
                    case 15:
                        value = Localization.Get("xuiPlayerPlayerKills", string.Empty);
                        return true;
                    case 16:
                        value = this.player == null ? string.Empty : XUiM_Player.GetKMTraveled(this.player).ToString();
                        return true;
                    case 17:
                        value = Localization.Get("xuiPlayerKMTraveled", string.Empty);
                        return true;
                    // Water uses the same two-decimal "F2" format as food, unlike the percent and
                    // count figures.
                    case 18:
                        value = this.player == null ? string.Empty : XUiM_Player.GetWater(this.player).ToString("F2");
                        return true;
                    case 19:
                        value = Localization.Get("xuiPlayerWater", string.Empty);
                        return true;
                    case 20:
                        value = this.player == null ? string.Empty : XUiM_Player.GetWaterPercent(this.player).ToString();
                        return true;
                    case 21:
                        value = this.player == null ? string.Empty : XUiM_Player.GetWellness(this.player).ToString();
                        return true;
                    case 22:
                        value = Localization.Get("xuiPlayerWellness", string.Empty);
                        return true;
                    case 23:
                        value = this.player == null ? string.Empty : XUiM_Player.GetWellnessPercent(this.player).ToString();
                        return true;
                    case 24:
                        value = this.player == null ? string.Empty : XUiM_Player.GetZombieKills(this.player).ToString();
                        return true;
                    case 25:
                        value = Localization.Get("xuiPlayerZombieKills", string.Empty);
                        return true;
                }
            }
        }
        // Reached for a null name or any name absent from the table, which lets other handlers
        // answer the binding.
        return false;
    }

    /// <summary>
    /// Throttles binding refreshes to the visible window, then always hands the frame to the base
    /// class.
    /// </summary>
    public override void Update(float _dt)
    {
        if (this.ViewComponent.IsVisible)
        {
            if (Time.time > this.nextUpdateTime)
            {
                // The next time is measured from now, not from the previous target. With Time.time
                // at 10.1 the next refresh is allowed after 10.35, so frames at 10.2 and 10.3 are
                // skipped and one at 10.4 refreshes.
                this.nextUpdateTime = Time.time + 0.25f;
                // The dirty flag is passed before it is cleared, so the first refresh after OnOpen
                // receives true and later ones receive false until the window opens again.
                this.RefreshBindings(this.IsDirty);
                if (this.IsDirty)
                {
                    this.IsDirty = false;
                }
            }
        }
        // Runs on every frame, even when the view is hidden or the refresh was skipped.
        base.Update(_dt);
    }

    /// <summary>
    /// Base opening runs first, then the dirty mark and player lookup, so the next visible Update
    /// does a forced refresh with the player already in place.
    /// </summary>
    public override void OnOpen()
    {
        base.OnOpen();
        this.IsDirty = true;
        this.player = XUiM_Player.GetPlayer(-1);
    }
}
