// Stand-in for the NGUI widgets and NGUI's Localization that 002_part's scripts use. Not NGUI:
// only the members those scripts call, keeping their values so the host can read them back.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public float alpha = 1f;
}

public class UILabel : UIWidget
{
    public string text = string.Empty;
}

public class UISprite : UIWidget
{
}

public class UIProgressBar : UIWidget
{
    /// <summary>The bar whose change is being handled.</summary>
    public static UIProgressBar current;

    public float value;
    public int numberOfSteps;
    public Transform thumb;
}

public class UISlider : UIProgressBar
{
}

public class UIPopupList : UIWidget
{
    public List<string> items = new List<string>();
    public string value;
}

public class UICheckbox : UIWidget
{
    public bool isChecked;
}

/// <summary>Looks keys up in a table that the host fills; a missing key gives the key itself.</summary>
public static class Localization
{
    public static readonly Dictionary<string, string> Table = new Dictionary<string, string>();

    public static string Get(string key, string languageOverride)
    {
        string text;
        return key != null && Table.TryGetValue(key, out text) ? text : key;
    }
}
