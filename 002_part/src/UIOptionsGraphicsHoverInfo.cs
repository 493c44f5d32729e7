using UnityEngine;

/// <summary>
/// Add collider to graphics options radio buttons to display hover info popup window
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class UIOptionsGraphicsHoverInfo : MonoBehaviour {
	public bool UseLocalization = true;
	public string HoverInfoHeader = string.Empty;
	public string HoverInfoBody = string.Empty;
    public bool UseHeaderFontForContent;
    private bool _IsMouseOver;

	/// <summary>
	/// A trigger collider still gets pointer events without blocking other colliders.
	/// </summary>
	protected void Awake() {
        GetComponent<BoxCollider>().isTrigger = true;
	}

    protected void OnDisable() {
        // In case the mouse is over and the button is destroyed we need to hide the window
        if (_IsMouseOver) {
            NGuiWdwInfoPopup.Instance.Hide();
        }
    }

    protected void OnHover(bool _isOver) {
        // Remembered so OnDisable hides the popup only while this option is hovered.
        _IsMouseOver = _isOver;
        if (_isOver) {
            // Set before Show so this option's font choice is in place when its text is shown.
            NGuiWdwInfoPopup.Instance.UseHeaderFontForContent = UseHeaderFontForContent;
            if (UseLocalization) {
                // Header and body are used as localization keys here, not as display text.
                NGuiWdwInfoPopup.Instance.Show(Localization.Get(HoverInfoHeader, string.Empty), Localization.Get(HoverInfoBody, string.Empty));
            }
            else {
                NGuiWdwInfoPopup.Instance.Show(HoverInfoHeader, HoverInfoBody);
            }
        }
        else {
            NGuiWdwInfoPopup.Instance.Hide();
        }
    }
}
