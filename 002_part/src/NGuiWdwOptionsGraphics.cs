/*
 * Builds and drives a graphics-options window: it finds its sliders, popups and checkboxes under
 * the options window, loads them from GamePrefs and PlayerPrefs each time it is enabled, and
 * writes them back when the user confirms. Awake must run before OnEnable because OnEnable uses
 * the control references Awake resolves. Popups store the option text, and ApplyChanges turns that
 * text back into an index by searching the matching options array. Some slider handlers write
 * their pref at once, while others only update a field that ApplyChanges saves later. After
 * saving, ApplyChanges applies the options and raises the static OnGraphicsChanged event.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Registered as the click delegate of the OK, Cancel, Apply and Defaults buttons and of the preset
/// control, so every click on them arrives in NGuiButtonOnClick.
/// </summary>
public class NGuiWdwOptionsGraphics : MonoBehaviour, INGuiButtonOnClick
{
	/// <summary>
	/// Alpha given to the view-distance slider and its labels when OnEnable finds a loaded world
	/// and locks that slider.
	/// </summary>
	private const float disabledAlpha = 0.35f;

	/// <summary>
	/// Found once in Awake; used to close and open windows and to recenter them after a resolution
	/// change.
	/// </summary>
	private GUIWindowManager windowManager;

	private Transform btnOk;
	private Transform btnCancel;
	private Transform btnApply;
	private Transform btnDefaults;
	/// <summary>
	/// Found by the same path as graphicsQualityList, so this is the preset popup's transform, and
	/// its clicks reach NGuiButtonOnClick.
	/// </summary>
	private Transform qualityPresetTransform;

	private UISlider viewDistanceSlider;
	private UISlider fovSlider;
	private UISlider lodDistanceSlider;
	private UISlider hudOpacitySlider;
	private UISlider backgroundOpacitySlider;
	private UISlider foregroundOpacitySlider;
	private UISlider gammaSlider;
	private UISlider waterParticleSlider;

	private UILabel viewDistanceLockedLabel;
	private UILabel viewDistanceValueLabel;
	private UILabel viewDistanceTitleLabel;
	private UILabel fovValueLabel;
	private UILabel lodDistanceValueLabel;
	private UILabel textureWarningLabel;
	private UILabel hudOpacityValueLabel;
	private UILabel backgroundOpacityValueLabel;
	private UILabel foregroundOpacityValueLabel;
	private UILabel gammaValueLabel;
	private UILabel waterParticleValueLabel;

	private UIPopupList resolutionList;
	private UIPopupList vsyncList;
	private UIPopupList antiAliasingList;
	private UIPopupList shadowDistanceList;
	private UIPopupList textureQualityList;
	private UIPopupList umaTextureQualityList;
	private UIPopupList reflectionQualityList;
	private UIPopupList treeQualityList;
	private UIPopupList grassDistanceList;
	private UIPopupList motionBlurList;
	private UIPopupList hudSizeList;
	private UIPopupList waterQualityList;
	private UIPopupList graphicsQualityList;

	private UICheckbox fullscreenCheckbox;
	private UICheckbox dofCheckbox;
	private UICheckbox sunShaftsCheckbox;
	private UICheckbox occlusionCheckbox;
	private UICheckbox ssaoCheckbox;
	private UICheckbox objectBlurCheckbox;
	private UICheckbox crosshairCheckbox;
	private UICheckbox compassCheckbox;
	private UICheckbox reflectedShadowsCheckbox;

	/// <summary>
	/// Working values behind the sliders. viewDistance, fieldOfView, lodDistance and the two global
	/// opacities are written to GamePrefs only in ApplyChanges; gamma, waterParticleLimit and
	/// hudOpacity are also written by their change handlers.
	/// </summary>
	private int fieldOfView;
	private int viewDistance;
	private float backgroundOpacity;
	private float foregroundOpacity;
	private float lodDistance;
	private float hudOpacity;
	private float gamma;
	private float waterParticleLimit;
	/// <summary>
	/// Localized title kept separately so OnEnable can rebuild the label from it on each call
	/// instead of adding its prefix to text that already has it.
	/// </summary>
	private string viewDistanceTitle;

	/// <summary>
	/// Static backing delegate, so handlers added through OnGraphicsChanged are shared by every
	/// instance and stay attached until removed.
	/// </summary>
	private static NGuiWdwOptionsGraphics.NGuiGraphicsOptionsChanged onGraphicsChanged;

	/// <summary>
	/// Option texts for each popup. A list item's position is the index stored in GamePrefs, so
	/// reordering an array changes what saved indices mean; lookups take the first equal entry, so
	/// entries within one array must differ.
	/// </summary>
	private string[] vsyncOptions = new string[] { A.QD.PP(308358), A.QD.PP(308365), A.QD.PP(308370) };
	private string[] antiAliasingOptions = new string[] { A.QD.PP(308358), A.QD.PP(308365) };
	private string[] shadowDistanceOptions = new string[] { A.QD.PP(308379), A.QD.PP(276579), A.QD.PP(276586), A.QD.PP(276599), A.QD.PP(308400) };
	private string[] textureQualityOptions = new string[] { A.QD.PP(308411), A.QD.PP(308430), A.QD.PP(308449), A.QD.PP(308474) };
	private string[] umaTextureQualityOptions = new string[] { A.QD.PP(276599), A.QD.PP(276586), A.QD.PP(276579), A.QD.PP(308497) };
	private string[] reflectionQualityOptions = new string[] { A.QD.PP(308358), A.QD.PP(276579), A.QD.PP(276586), A.QD.PP(276599), A.QD.PP(308400) };
	private string[] treeQualityOptions = new string[] { A.QD.PP(276579), A.QD.PP(276586), A.QD.PP(276599), A.QD.PP(308400) };
	private string[] grassDistanceOptions = new string[] { A.QD.PP(308510), A.QD.PP(308519), A.QD.PP(308532), A.QD.PP(308539) };
	private string[] motionBlurOptions = new string[] { A.QD.PP(308358), A.QD.PP(308556), A.QD.PP(308519), A.QD.PP(308565) };
	private string[] waterQualityOptions = new string[] { A.QD.PP(276579), A.QD.PP(276599) };
	private string[] hudSizeOptions = new string[] { A.QD.PP(308590), A.QD.PP(308601), A.QD.PP(308614) };
	private string[] graphicsQualityOptions = new string[] { A.QD.PP(276579), A.QD.PP(308601), A.QD.PP(276599), A.QD.PP(308400), A.QD.PP(160733) };

	/// <summary>
	/// Raised at the end of ApplyChanges, after the prefs are saved and applied; add and remove are
	/// synchronized on the class because the event is static.
	/// </summary>
	public static event NGuiWdwOptionsGraphics.NGuiGraphicsOptionsChanged OnGraphicsChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			onGraphicsChanged += value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			onGraphicsChanged -= value;
		}
	}

	protected void Awake()
	{
		// Two window managers are used: this one for closing, opening and recentering, and
		// NGUIWindowManager only to find the window's transform.
		windowManager = UnityEngine.Object.FindObjectOfType<GUIWindowManager>();
		Transform window = NGUIWindowManager.Instance.GetWindow(EnumNGUIWindow.OptionsGraphics);

		// The button's component is looked up only if the found transform is not null; the same
		// pattern repeats for each button below.
		btnOk = window.Find(A.QD.PP(305759)).transform;
		if (btnOk != null)
		{
			btnOk.GetComponent<NGuiButtonOnClickHandler>().OnClickDelegate = this;
		}
		btnCancel = window.Find(A.QD.PP(303482)).transform;
		if (btnCancel != null)
		{
			btnCancel.GetComponent<NGuiButtonOnClickHandler>().OnClickDelegate = this;
		}
		btnApply = window.Find(A.QD.PP(305770)).transform;
		if (btnApply != null)
		{
			btnApply.GetComponent<NGuiButtonOnClickHandler>().OnClickDelegate = this;
		}
		btnDefaults = window.Find(A.QD.PP(305787)).transform;
		if (btnDefaults != null)
		{
			btnDefaults.GetComponent<NGuiButtonOnClickHandler>().OnClickDelegate = this;
		}
		qualityPresetTransform = window.Find(A.QD.PP(307046)).transform;
		if (qualityPresetTransform != null)
		{
			qualityPresetTransform.GetComponent<NGuiButtonOnClickHandler>().OnClickDelegate = this;
		}

		viewDistanceLockedLabel = window.Find(A.QD.PP(307083)).GetComponent<UILabel>();
		viewDistanceValueLabel = window.Find(A.QD.PP(307130)).GetComponent<UILabel>();
		viewDistanceTitleLabel = window.Find(A.QD.PP(307161)).GetComponent<UILabel>();
		viewDistanceSlider = window.Find(A.QD.PP(307202)).GetComponent<UISlider>();
		// The label's text as designed in the scene is used as the localization key, with an empty
		// default.
		viewDistanceTitle = Localization.Get(viewDistanceTitleLabel.text, string.Empty);
		// Eight steps give slider positions 0, 1/7, ... 1, which OnEnable and
		// OnSliderViewDistanceChange map to whole view distances 5 to 12.
		viewDistanceSlider.numberOfSteps = 8;
		fovValueLabel = window.Find(A.QD.PP(307243)).GetComponent<UILabel>();
		fovSlider = window.Find(A.QD.PP(307266)).GetComponent<UISlider>();
		backgroundOpacityValueLabel = window.Find(A.QD.PP(307279)).GetComponent<UILabel>();
		backgroundOpacitySlider = window.Find(A.QD.PP(307320)).GetComponent<UISlider>();
		foregroundOpacityValueLabel = window.Find(A.QD.PP(307351)).GetComponent<UILabel>();
		foregroundOpacitySlider = window.Find(A.QD.PP(307392)).GetComponent<UISlider>();
		gammaValueLabel = window.Find(A.QD.PP(307423)).GetComponent<UILabel>();
		gammaSlider = window.Find(A.QD.PP(307450)).GetComponent<UISlider>();
		waterParticleValueLabel = window.Find(A.QD.PP(307467)).GetComponent<UILabel>();
		waterParticleSlider = window.Find(A.QD.PP(307524)).GetComponent<UISlider>();
		lodDistanceValueLabel = window.Find(A.QD.PP(307571)).GetComponent<UILabel>();
		lodDistanceSlider = window.Find(A.QD.PP(307594)).GetComponent<UISlider>();

		// The HUD opacity, HUD size, crosshair and compass controls sit under this child panel,
		// not directly under the window.
		Transform hudPanel = window.Find(A.QD.PP(307623));
		hudOpacityValueLabel = hudPanel.Find(A.QD.PP(307654)).GetComponent<UILabel>();
		hudOpacitySlider = hudPanel.Find(A.QD.PP(307691)).GetComponent<UISlider>();

		resolutionList = window.Find(A.QD.PP(307718)).GetComponent<UIPopupList>();
		vsyncList = window.Find(A.QD.PP(307745)).GetComponent<UIPopupList>();
		antiAliasingList = window.Find(A.QD.PP(307762)).GetComponent<UIPopupList>();
		shadowDistanceList = window.Find(A.QD.PP(307773)).GetComponent<UIPopupList>();
		textureQualityList = window.Find(A.QD.PP(307794)).GetComponent<UIPopupList>();
		umaTextureQualityList = window.Find(A.QD.PP(307829)).GetComponent<UIPopupList>();
		reflectionQualityList = window.Find(A.QD.PP(307870)).GetComponent<UIPopupList>();
		treeQualityList = window.Find(A.QD.PP(307911)).GetComponent<UIPopupList>();
		grassDistanceList = window.Find(A.QD.PP(307940)).GetComponent<UIPopupList>();
		motionBlurList = window.Find(A.QD.PP(307973)).GetComponent<UIPopupList>();
		waterQualityList = window.Find(A.QD.PP(308000)).GetComponent<UIPopupList>();
		hudSizeList = hudPanel.Find(A.QD.PP(308031)).GetComponent<UIPopupList>();
		graphicsQualityList = window.Find(A.QD.PP(307046)).GetComponent<UIPopupList>();

		fullscreenCheckbox = window.Find(A.QD.PP(308052)).GetComponent<UICheckbox>();
		dofCheckbox = window.Find(A.QD.PP(308079)).GetComponent<UICheckbox>();
		sunShaftsCheckbox = window.Find(A.QD.PP(308092)).GetComponent<UICheckbox>();
		occlusionCheckbox = window.Find(A.QD.PP(308117)).GetComponent<UICheckbox>();
		ssaoCheckbox = window.Find(A.QD.PP(308156)).GetComponent<UICheckbox>();
		objectBlurCheckbox = window.Find(A.QD.PP(308171)).GetComponent<UICheckbox>();
		reflectedShadowsCheckbox = window.Find(A.QD.PP(308198)).GetComponent<UICheckbox>();
		crosshairCheckbox = hudPanel.Find(A.QD.PP(308237)).GetComponent<UICheckbox>();
		compassCheckbox = hudPanel.Find(A.QD.PP(308270)).GetComponent<UICheckbox>();

		// Walks Screen.resolutions from last to first and keeps only entries at least as large as
		// Constants.cMinResolution in both width and height, so the popup lists them in reverse of
		// Screen.resolutions order.
		resolutionList.items.Clear();
		for (int i = Screen.resolutions.Length - 1; i >= 0; i--)
		{
			Resolution resolution = Screen.resolutions[i];
			if (resolution.width >= Constants.cMinResolution.x && resolution.height >= Constants.cMinResolution.y)
			{
				// ApplyChanges parses these items by splitting on 'x' and trimming each part, so
				// the separator text used here must split that way.
				resolutionList.items.Add(resolution.width.ToString() + A.QD.PP(35962) + resolution.height.ToString());
			}
		}

		// Each popup is refilled from its options array on every Awake, so the array order becomes
		// the item order shown to the user.
		vsyncList.items.Clear();
		foreach (string item in vsyncOptions)
		{
			vsyncList.items.Add(item);
		}
		antiAliasingList.items.Clear();
		foreach (string item in antiAliasingOptions)
		{
			antiAliasingList.items.Add(item);
		}
		shadowDistanceList.items.Clear();
		foreach (string item in shadowDistanceOptions)
		{
			shadowDistanceList.items.Add(item);
		}
		textureQualityList.items.Clear();
		foreach (string item in textureQualityOptions)
		{
			textureQualityList.items.Add(item);
		}

		// The warning label is optional here: the reference is only set when the child is found.
		Transform warning = window.Find(A.QD.PP(308299));
		if (warning)
		{
			textureWarningLabel = warning.GetComponent<UILabel>();
		}

		umaTextureQualityList.items.Clear();
		foreach (string item in umaTextureQualityOptions)
		{
			umaTextureQualityList.items.Add(item);
		}
		reflectionQualityList.items.Clear();
		foreach (string item in reflectionQualityOptions)
		{
			reflectionQualityList.items.Add(item);
		}
		treeQualityList.items.Clear();
		foreach (string item in treeQualityOptions)
		{
			treeQualityList.items.Add(item);
		}
		grassDistanceList.items.Clear();
		foreach (string item in grassDistanceOptions)
		{
			grassDistanceList.items.Add(item);
		}
		motionBlurList.items.Clear();
		foreach (string item in motionBlurOptions)
		{
			motionBlurList.items.Add(item);
		}
		graphicsQualityList.items.Clear();
		foreach (string item in graphicsQualityOptions)
		{
			graphicsQualityList.items.Add(item);
		}
		waterQualityList.items.Clear();
		foreach (string item in waterQualityOptions)
		{
			waterQualityList.items.Add(item);
		}
		hudSizeList.items.Clear();
		foreach (string item in hudSizeOptions)
		{
			hudSizeList.items.Add(item);
		}
	}

	/// <summary>
	/// Reloads every control from the stored prefs, discarding any unapplied edits;
	/// NGuiButtonOnClick also calls it after a reset or a preset change to refresh the window.
	/// </summary>
	protected void OnEnable()
	{
		// Taking FastMin with 12 keeps the stored distance within what the slider can show; (d -
		// 5) / 7 maps 5 to 0 and 12 to 1, for example 8 gives 3/7.
		viewDistance = Utils.FastMin(12, GamePrefs.GetInt(EnumGamePrefs.OptionsViewDistance));
		viewDistanceSlider.value = (viewDistance - 5f) / 7f;
		fieldOfView = GamePrefs.GetInt(EnumGamePrefs.OptionsFieldOfView);
		// Inverse of OnSliderFOVChange: the stored angle becomes its fraction of the range between
		// the minimum and maximum camera field of view.
		fovSlider.value = (fieldOfView - (float)Constants.cMinCameraFieldOfView) / (Constants.cMaxCameraFieldOfView - Constants.cMinCameraFieldOfView);
		lodDistance = GamePrefs.GetFloat(EnumGamePrefs.OptionsLODDistance);
		lodDistanceSlider.value = lodDistance;
		// Slider values times 100 (times 200 for gamma), truncated to int, are passed to one
		// shared format string for every value label.
		lodDistanceValueLabel.text = string.Format(A.QD.PP(187424), (int)(lodDistanceSlider.value * 100f));
		backgroundOpacity = GamePrefs.GetFloat(EnumGamePrefs.OptionsBackgroundGlobalOpacity);
		// Background and foreground opacity sliders cover only the range from the constant minimum
		// up to 1, so the stored opacity is rescaled into 0..1 here and back in the change
		// handlers.
		backgroundOpacitySlider.value = (backgroundOpacity - Constants.cMinGlobalBackgroundOpacity) / (1f - Constants.cMinGlobalBackgroundOpacity);
		backgroundOpacityValueLabel.text = string.Format(A.QD.PP(187424), (int)(backgroundOpacity * 100f));
		foregroundOpacity = GamePrefs.GetFloat(EnumGamePrefs.OptionsForegroundGlobalOpacity);
		foregroundOpacitySlider.value = (foregroundOpacity - Constants.cMinGlobalForegroundOpacity) / (1f - Constants.cMinGlobalForegroundOpacity);
		foregroundOpacityValueLabel.text = string.Format(A.QD.PP(187424), (int)(foregroundOpacity * 100f));
		gamma = GamePrefs.GetFloat(EnumGamePrefs.OptionsGamma);
		gammaSlider.value = gamma;
		gammaValueLabel.text = string.Format(A.QD.PP(187424), (int)(gammaSlider.value * 200f));
		waterParticleLimit = GamePrefs.GetFloat(EnumGamePrefs.OptionsWaterParticleLimiter);
		waterParticleSlider.value = waterParticleLimit;
		waterParticleValueLabel.text = string.Format(A.QD.PP(187424), (int)(waterParticleSlider.value * 100f));
		hudOpacity = GamePrefs.GetFloat(EnumGamePrefs.OptionsHudOpacity);
		hudOpacitySlider.value = hudOpacity;
		hudOpacityValueLabel.text = string.Format(A.QD.PP(187424), (int)(hudOpacity * 100f));

		// A saved width and height are used only when both keys exist; otherwise the first
		// qualifying entry in Screen.resolutions order is picked, which is the last item in the
		// reversed popup list.
		string currentResolution = null;
		if (PlayerPrefs.HasKey(A.QD.PP(282324)) && PlayerPrefs.HasKey(A.QD.PP(282385)))
		{
			currentResolution = PlayerPrefs.GetInt(A.QD.PP(282324)) + A.QD.PP(35962) + PlayerPrefs.GetInt(A.QD.PP(282385));
		}
		else
		{
			foreach (Resolution resolution in Screen.resolutions)
			{
				if (resolution.width >= Constants.cMinResolution.x && resolution.height >= Constants.cMinResolution.y)
				{
					currentResolution = resolution.width + A.QD.PP(35962) + resolution.height;
					break;
				}
			}
		}
		// Stays null when no saved size exists and no resolution meets the minimum; ApplyChanges
		// skips resolution handling when the popup value is null or empty.
		resolutionList.value = currentResolution;
		// Fullscreen is checked only when the key exists and holds a nonzero value.
		fullscreenCheckbox.isChecked = PlayerPrefs.HasKey(A.QD.PP(276499)) && PlayerPrefs.GetInt(A.QD.PP(276499)) != 0;

		// For these popups a stored index at or beyond the array length falls back to the first
		// entry.
		antiAliasingList.value = antiAliasingOptions[GamePrefs.GetInt(EnumGamePrefs.OptionsAA) >= antiAliasingOptions.Length ? 0 : GamePrefs.GetInt(EnumGamePrefs.OptionsAA)];
		shadowDistanceList.value = shadowDistanceOptions[GamePrefs.GetInt(EnumGamePrefs.OptionsShadowDistance) >= shadowDistanceOptions.Length ? 0 : GamePrefs.GetInt(EnumGamePrefs.OptionsShadowDistance)];
		textureQualityList.value = textureQualityOptions[GamePrefs.GetInt(EnumGamePrefs.OptionsTextureQuality) >= textureQualityOptions.Length ? 0 : GamePrefs.GetInt(EnumGamePrefs.OptionsTextureQuality)];
		// The warning shows only for texture quality index 0 on a 32-bit OS.
		textureWarningLabel.gameObject.SetActive(GamePrefs.GetInt(EnumGamePrefs.OptionsTextureQuality) == 0 && Constants.Is32BitOs);
		umaTextureQualityList.value = umaTextureQualityOptions[GamePrefs.GetInt(EnumGamePrefs.OptionsUMATextureQuality) >= umaTextureQualityOptions.Length ? 0 : GamePrefs.GetInt(EnumGamePrefs.OptionsUMATextureQuality)];
		reflectionQualityList.value = reflectionQualityOptions[GamePrefs.GetInt(EnumGamePrefs.OptionsReflectionQuality)];
		treeQualityList.value = treeQualityOptions[GamePrefs.GetInt(EnumGamePrefs.OptionsTreeQuality)];
		grassDistanceList.value = grassDistanceOptions[GamePrefs.GetInt(EnumGamePrefs.OptionsGrassDistance)];
		motionBlurList.value = motionBlurOptions[GamePrefs.GetInt(EnumGamePrefs.OptionsMotionBlur)];
		graphicsQualityList.value = graphicsQualityOptions[GamePrefs.GetInt(EnumGamePrefs.OptionsGraphicsQuality)];
		waterQualityList.value = waterQualityOptions[GamePrefs.GetInt(EnumGamePrefs.OptionsWaterQuality)];
		dofCheckbox.isChecked = GamePrefs.GetBool(EnumGamePrefs.OptionsDOF);
		reflectedShadowsCheckbox.isChecked = GamePrefs.GetBool(EnumGamePrefs.OptionsReflectedShadows);
		sunShaftsCheckbox.isChecked = GamePrefs.GetBool(EnumGamePrefs.OptionsSunShafts);
		hudSizeList.value = hudSizeOptions[GamePrefs.GetInt(EnumGamePrefs.OptionsHudSize) >= hudSizeOptions.Length ? 0 : GamePrefs.GetInt(EnumGamePrefs.OptionsHudSize)];
		crosshairCheckbox.isChecked = GamePrefs.GetBool(EnumGamePrefs.OptionsShowCrosshair);
		compassCheckbox.isChecked = GamePrefs.GetBool(EnumGamePrefs.OptionsShowCompass);
		// The occlusion checkbox is always shown as checked, whatever is stored; ApplyChanges then
		// writes its state to OptionsOcclusion.
		occlusionCheckbox.isChecked = true;
		ssaoCheckbox.isChecked = GamePrefs.GetBool(EnumGamePrefs.OptionsSSAO);
		objectBlurCheckbox.isChecked = GamePrefs.GetBool(EnumGamePrefs.OptionsObjectBlur);
		vsyncList.value = vsyncOptions[GamePrefs.GetInt(EnumGamePrefs.OptionsVsync) >= vsyncOptions.Length ? 0 : GamePrefs.GetInt(EnumGamePrefs.OptionsVsync)];

		// When a world is loaded, the view-distance slider is locked: its collider and thumb
		// sprite are disabled, it and its labels are dimmed to disabledAlpha, the title gets a
		// prefix and the locked label is shown.
		bool notInGame = GameManager.Instance.World == null;
		float alpha = notInGame ? 1f : disabledAlpha;
		viewDistanceSlider.transform.GetComponent<BoxCollider>().enabled = notInGame;
		viewDistanceSlider.thumb.GetComponent<UISprite>().enabled = notInGame;
		viewDistanceSlider.alpha = alpha;
		viewDistanceTitleLabel.alpha = alpha;
		viewDistanceValueLabel.alpha = alpha;
		viewDistanceTitleLabel.text = notInGame ? viewDistanceTitle : A.QD.PP(68528) + viewDistanceTitle;
		viewDistanceLockedLabel.gameObject.SetActive(!notInGame);
	}

	/// <summary>
	/// Slider callbacks read UIProgressBar.current, which NGUI sets only while it is notifying a
	/// change, so they must be wired to a slider's change event.
	/// </summary>
	public void OnViewDistValueChanged()
	{
		// Editing a preset-driven setting stores preset index 4, the last graphicsQualityOptions
		// entry, straight into GamePrefs; ApplyChanges later stores the index of whatever the
		// preset popup shows.
		GamePrefs.Set(EnumGamePrefs.OptionsGraphicsQuality, 4);
		OnSliderViewDistanceChange(UIProgressBar.current.value);
	}

	public void OnCustomValueChanged()
	{
		GamePrefs.Set(EnumGamePrefs.OptionsGraphicsQuality, 4);
	}

	public void OnGlobalOpacityBackgroundChanged()
	{
		OnGlobalOpacityBackgroundChange(UIProgressBar.current.value);
	}

	public void OnGammaChanged()
	{
		OnGammaChange(UIProgressBar.current.value);
	}

	public void OnWaterParticleLimiterChanged()
	{
		OnWaterParticleLimiterChange(UIProgressBar.current.value);
	}

	public void OnGlobalOpacityForegroundChanged()
	{
		OnGlobalOpacityForegroundChange(UIProgressBar.current.value);
	}

	public void OnLODDistValueChanged()
	{
		GamePrefs.Set(EnumGamePrefs.OptionsGraphicsQuality, 4);
		OnSliderLODDistChange(UIProgressBar.current.value);
	}

	public void OnHudOpacityValueChanged()
	{
		OnSliderHudOpacityChange(UIProgressBar.current.value);
	}

	public void OnFOVValueChanged()
	{
		GamePrefs.Set(EnumGamePrefs.OptionsGraphicsQuality, 4);
		OnSliderFOVChange(UIProgressBar.current.value);
	}

	protected void OnSliderViewDistanceChange(float _v)
	{
		GamePrefs.Set(EnumGamePrefs.OptionsGraphicsQuality, 4);
		// Inverse of the mapping in OnEnable, with 0.5 added before truncation to round to the
		// nearest step: a slider at 3/7 gives 3 + 0.5 + 5 = 8.5, so 8.
		viewDistance = (int)(_v * 7f + 0.5f + 5f);
		viewDistanceValueLabel.text = string.Empty + viewDistance;
	}

	protected void OnGammaChange(float _v)
	{
		// Gamma is written to GamePrefs immediately, so Cancel does not undo it; the label shows
		// the value times 200, so 0.5 reads as 100.
		gamma = _v;
		gammaValueLabel.text = string.Format(A.QD.PP(187424), (int)(gamma * 200f));
		GamePrefs.Set(EnumGamePrefs.OptionsGamma, gamma);
	}

	protected void OnWaterParticleLimiterChange(float _v)
	{
		waterParticleLimit = _v;
		waterParticleValueLabel.text = string.Format(A.QD.PP(187424), (int)(waterParticleLimit * 100f));
		GamePrefs.Set(EnumGamePrefs.OptionsWaterParticleLimiter, waterParticleLimit);
		// Besides saving the pref, the limit is pushed straight into WaterSplashCubes so it takes
		// effect before Apply.
		WaterSplashCubes.particleLimiter = waterParticleLimit;
	}

	protected void OnGlobalOpacityBackgroundChange(float _v)
	{
		// With a minimum of 0.2, a slider at 0.5 gives 0.2 + 0.5 * 0.8 = 0.6, shown as 60; the
		// value is saved only by ApplyChanges.
		backgroundOpacity = Constants.cMinGlobalBackgroundOpacity + _v * (1f - Constants.cMinGlobalBackgroundOpacity);
		backgroundOpacityValueLabel.text = string.Format(A.QD.PP(187424), (int)(backgroundOpacity * 100f));
	}

	protected void OnGlobalOpacityForegroundChange(float _v)
	{
		foregroundOpacity = Constants.cMinGlobalForegroundOpacity + _v * (1f - Constants.cMinGlobalForegroundOpacity);
		foregroundOpacityValueLabel.text = string.Format(A.QD.PP(187424), (int)(foregroundOpacity * 100f));
	}

	protected void OnSliderLODDistChange(float _v)
	{
		GamePrefs.Set(EnumGamePrefs.OptionsGraphicsQuality, 4);
		// Values below 0.25 push the slider back to 0.25, and the stored distance is clamped to
		// 0.25..1 either way.
		if (_v < 0.25f)
		{
			lodDistanceSlider.value = 0.25f;
		}
		lodDistance = Mathf.Clamp(_v, 0.25f, 1f);
		lodDistanceValueLabel.text = string.Format(A.QD.PP(187424), (int)(lodDistance * 100f));
	}

	protected void OnSliderHudOpacityChange(float _v)
	{
		// Clamped to 0..1 and saved immediately, unlike the other opacity sliders.
		hudOpacity = Mathf.Clamp01(_v);
		hudOpacityValueLabel.text = string.Format(A.QD.PP(187424), (int)(hudOpacity * 100f));
		GamePrefs.Set(EnumGamePrefs.OptionsHudOpacity, hudOpacity);
	}

	protected void OnSliderFOVChange(float _v)
	{
		GamePrefs.Set(EnumGamePrefs.OptionsGraphicsQuality, 4);
		// The fraction is scaled by the range and truncated, so for a range of 35 a slider at 0.5
		// gives the minimum plus 17.
		fieldOfView = Constants.cMinCameraFieldOfView + (int)(_v * (Constants.cMaxCameraFieldOfView - Constants.cMinCameraFieldOfView));
		fovValueLabel.text = string.Empty + fieldOfView;
	}

	public void OnTextureQualityChanged()
	{
		GamePrefs.Set(EnumGamePrefs.OptionsGraphicsQuality, 4);
	}

	/// <summary>
	/// Finds the chosen entry's index and shows the texture warning on a 32-bit OS only for the
	/// first two entries; nothing changes if the popup text matches no entry.
	/// </summary>
	public void OnUMATextureQualityChanged()
	{
		GamePrefs.Set(EnumGamePrefs.OptionsGraphicsQuality, 4);
		for (int i = 0; i < umaTextureQualityOptions.Length; i++)
		{
			if (umaTextureQualityOptions[i].Equals(umaTextureQualityList.value))
			{
				textureWarningLabel.gameObject.SetActive(i < 2 && Constants.Is32BitOs);
				break;
			}
		}
	}

	/// <summary>
	/// Turns off the game's pause-window effects through GameManager.
	/// </summary>
	public void TurnOffPauseScreenEffect()
	{
		GameManager.Instance.SetPauseWindowEffects(false);
	}

	/// <summary>
	/// Converts each popup's text back to its position in the options array and stores that index;
	/// when no entry matches, that pref keeps its old value. Then saves the scalar fields and
	/// checkboxes, applies everything and notifies subscribers.
	/// </summary>
	private void ApplyChanges()
	{
		if (!string.IsNullOrEmpty(resolutionList.value))
		{
			// Splits on 'x' and trims each part; int.Parse throws if either part is not a whole
			// number.
			string[] parts = resolutionList.value.Split(new char[] { 'x' });
			int width = int.Parse(parts[0].Trim());
			int height = int.Parse(parts[1].Trim());
			PlayerPrefs.SetInt(A.QD.PP(282324), width);
			PlayerPrefs.SetInt(A.QD.PP(282385), height);
			// Resolution and fullscreen are written to PlayerPrefs and applied to the screen at
			// once, and the managed windows are recentered for the new size.
			Screen.SetResolution(width, height, fullscreenCheckbox.isChecked);
			windowManager.RecenterAllWindows(width, height);
			PlayerPrefs.SetInt(A.QD.PP(276499), fullscreenCheckbox.isChecked ? 1 : 0);
		}

		for (int i = 0; i < vsyncOptions.Length; i++)
		{
			if (vsyncOptions[i].Equals(vsyncList.value))
			{
				GamePrefs.Set(EnumGamePrefs.OptionsVsync, i);
				// The vsync index is also passed directly to QualitySettings.vSyncCount, so the
				// array order must match the count of vertical blanks to wait: 0, 1, 2.
				QualitySettings.vSyncCount = i;
				break;
			}
		}
		for (int i = 0; i < antiAliasingOptions.Length; i++)
		{
			if (antiAliasingOptions[i].Equals(antiAliasingList.value))
			{
				GamePrefs.Set(EnumGamePrefs.OptionsAA, i);
				break;
			}
		}
		for (int i = 0; i < shadowDistanceOptions.Length; i++)
		{
			if (shadowDistanceOptions[i].Equals(shadowDistanceList.value))
			{
				GamePrefs.Set(EnumGamePrefs.OptionsShadowDistance, i);
				break;
			}
		}
		for (int i = 0; i < textureQualityOptions.Length; i++)
		{
			if (textureQualityOptions[i].Equals(textureQualityList.value))
			{
				GamePrefs.Set(EnumGamePrefs.OptionsTextureQuality, i);
				break;
			}
		}
		for (int i = 0; i < umaTextureQualityOptions.Length; i++)
		{
			if (umaTextureQualityOptions[i].Equals(umaTextureQualityList.value))
			{
				GamePrefs.Set(EnumGamePrefs.OptionsUMATextureQuality, i);
				break;
			}
		}
		for (int i = 0; i < reflectionQualityOptions.Length; i++)
		{
			if (reflectionQualityOptions[i].Equals(reflectionQualityList.value))
			{
				GamePrefs.Set(EnumGamePrefs.OptionsReflectionQuality, i);
				// The reflection probe gets the new quality together with the reflected-shadows
				// pref as it stands at this point in ApplyChanges.
				PlayerReflectionProbe.SetReflectionSettings(GamePrefs.GetInt(EnumGamePrefs.OptionsReflectionQuality), GamePrefs.GetBool(EnumGamePrefs.OptionsReflectedShadows));
				break;
			}
		}
		for (int i = 0; i < treeQualityOptions.Length; i++)
		{
			if (treeQualityOptions[i].Equals(treeQualityList.value))
			{
				GamePrefs.Set(EnumGamePrefs.OptionsTreeQuality, i);
				break;
			}
		}
		for (int i = 0; i < grassDistanceOptions.Length; i++)
		{
			if (grassDistanceOptions[i].Equals(grassDistanceList.value))
			{
				GamePrefs.Set(EnumGamePrefs.OptionsGrassDistance, i);
				break;
			}
		}
		for (int i = 0; i < motionBlurOptions.Length; i++)
		{
			if (motionBlurOptions[i].Equals(motionBlurList.value))
			{
				GamePrefs.Set(EnumGamePrefs.OptionsMotionBlur, i);
				// Motion blur quality is pushed live only when a main camera exists and carries an
				// AmplifyMotionEffect; otherwise only the pref is stored.
				if (Camera.main != null)
				{
					AmplifyMotionEffect motionEffect = Camera.main.GetComponent<AmplifyMotionEffect>();
					if (motionEffect != null)
					{
						motionEffect.SetQualityLevel(GamePrefs.GetInt(EnumGamePrefs.OptionsMotionBlur));
					}
				}
				break;
			}
		}
		for (int i = 0; i < graphicsQualityOptions.Length; i++)
		{
			if (graphicsQualityOptions[i].Equals(graphicsQualityList.value))
			{
				GamePrefs.Set(EnumGamePrefs.OptionsGraphicsQuality, i);
				break;
			}
		}
		for (int i = 0; i < waterQualityOptions.Length; i++)
		{
			if (waterQualityOptions[i].Equals(waterQualityList.value))
			{
				GamePrefs.Set(EnumGamePrefs.OptionsWaterQuality, i);
				// The chosen water index is both saved and passed to
				// MeshDescription.SetWaterQuality with a null first argument.
				MeshDescription.SetWaterQuality(null, i);
				break;
			}
		}

		GamePrefs.Set(EnumGamePrefs.OptionsViewDistance, viewDistance);
		GamePrefs.Set(EnumGamePrefs.OptionsFieldOfView, fieldOfView);
		GamePrefs.Set(EnumGamePrefs.OptionsLODDistance, lodDistance);
		// Bloom is always stored as on; no control in this window sets it.
		GamePrefs.Set(EnumGamePrefs.OptionsBloom, true);
		GamePrefs.Set(EnumGamePrefs.OptionsDOF, dofCheckbox.isChecked);
		GamePrefs.Set(EnumGamePrefs.OptionsReflectedShadows, reflectedShadowsCheckbox.isChecked);
		GamePrefs.Set(EnumGamePrefs.OptionsSunShafts, sunShaftsCheckbox.isChecked);

		for (int i = 0; i < hudSizeOptions.Length; i++)
		{
			if (hudSizeOptions[i].Equals(hudSizeList.value))
			{
				GamePrefs.Set(EnumGamePrefs.OptionsHudSize, i);
				break;
			}
		}

		GamePrefs.Set(EnumGamePrefs.OptionsBackgroundGlobalOpacity, backgroundOpacity);
		GamePrefs.Set(EnumGamePrefs.OptionsForegroundGlobalOpacity, foregroundOpacity);
		GamePrefs.Set(EnumGamePrefs.OptionsHudOpacity, hudOpacity);
		GamePrefs.Set(EnumGamePrefs.OptionsShowCrosshair, crosshairCheckbox.isChecked);
		GamePrefs.Set(EnumGamePrefs.OptionsShowCompass, compassCheckbox.isChecked);
		GamePrefs.Set(EnumGamePrefs.OptionsOcclusion, occlusionCheckbox.isChecked);
		GamePrefs.Set(EnumGamePrefs.OptionsSSAO, ssaoCheckbox.isChecked);
		GamePrefs.Set(EnumGamePrefs.OptionsObjectBlur, objectBlurCheckbox.isChecked);
		// All prefs must be set before this point so ApplyAllOptions and Save see the new values.
		GameOptionsManager.ApplyAllOptions();
		GamePrefs.Instance.Save();

		// Running XUi gets the global opacities read back from GamePrefs, so it receives the
		// values just stored.
		if (XUi.Instance != null)
		{
			XUi.Instance.BackgroundGlobalOpacity = GamePrefs.GetFloat(EnumGamePrefs.OptionsBackgroundGlobalOpacity);
			XUi.Instance.ForegroundGlobalOpacity = GamePrefs.GetFloat(EnumGamePrefs.OptionsForegroundGlobalOpacity);
		}

		if (onGraphicsChanged != null)
		{
			onGraphicsChanged();
		}
	}

	/// <summary>
	/// Compares the clicked transform with each stored button by reference; a click from any other
	/// transform does nothing.
	/// </summary>
	public void NGuiButtonOnClick(Transform _t)
	{
		if (_t == btnOk)
		{
			ApplyChanges();
			windowManager.Close(EnumNGUIWindow.OptionsGraphics.ToString());
			// OK and Cancel both return to the options selection window; Cancel stores nothing,
			// but values already written by immediate slider handlers remain.
			windowManager.Open(EnumNGUIWindow.OptionsSelect.ToString(), true, false, true);
		}
		else if (_t == btnCancel)
		{
			windowManager.Close(EnumNGUIWindow.OptionsGraphics.ToString());
			windowManager.Open(EnumNGUIWindow.OptionsSelect.ToString(), true, false, true);
		}
		else if (_t == btnApply)
		{
			ApplyChanges();
		}
		else if (_t == btnDefaults)
		{
			// OnEnable must run between the reset and ApplyChanges; otherwise ApplyChanges would
			// save the old field and control values back over the defaults.
			GameOptionsManager.ResetGameOptions(GameOptionsManager.ResetType.Graphics);
			OnEnable();
			ApplyChanges();
		}
		else if (_t == qualityPresetTransform)
		{
			// The preset choice is stored and applied through SetGraphicsQuality, then OnEnable
			// reloads the controls to show the preset's values; ApplyChanges is not called here.
			for (int i = 0; i < graphicsQualityOptions.Length; i++)
			{
				if (graphicsQualityOptions[i].Equals(graphicsQualityList.value))
				{
					GamePrefs.Set(EnumGamePrefs.OptionsGraphicsQuality, i);
					break;
				}
			}
			GameOptionsManager.SetGraphicsQuality();
			OnEnable();
		}
	}

	/// <summary>
	/// Signature of the handlers raised through OnGraphicsChanged; it takes no arguments, so
	/// subscribers read the new values from GamePrefs.
	/// </summary>
	public delegate void NGuiGraphicsOptionsChanged();
}
