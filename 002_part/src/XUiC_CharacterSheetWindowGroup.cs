/// <summary>
/// Opens the backpack alongside this group and resets the active buff list to its first entry. It
/// also opens the character window if needed and selects its equipment tab, and keeps
/// XUiM_PlayerEquipment.IsOpen set while open.
/// </summary>
public class XUiC_CharacterSheetWindowGroup : XUiController
{
	public override void Init()
	{
		base.Init();
		this.activeEffectList = base.GetChildByType<XUiC_ActiveBuffList>();
	}

	public override bool OpenBackpackOnOpen()
	{
		return true;
	}

	public override void OnOpen()
	{
		base.OnOpen();
		if (this.activeEffectList != null)
		{
			this.activeEffectList.setFirstEntry = true;
		}
		if (!GameManager.Instance.windowManager.IsWindowOpen("characterwindow"))
		{
			GameManager.Instance.windowManager.Open("characterwindow", false, false, true);
		}
		XUiC_WindowSelector windowSelector = XUi.Instance.FindWindowGroupByName("characterwindow").GetChildByType<XUiC_WindowSelector>();
		if (windowSelector != null)
		{
			windowSelector.SetSelected("equipment");
		}
		XUiM_PlayerEquipment.IsOpen = true;
	}

	public override void OnClose()
	{
		base.OnClose();
		// Cleared on close so equipment code sees the sheet as closed.
		XUiM_PlayerEquipment.IsOpen = false;
	}

	private XUiC_ActiveBuffList activeEffectList;
}
