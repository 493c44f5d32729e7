/*
 * Runs the character screen: it shows the player's name and level, a set of protection values, and
 * a turning avatar preview drawn into a render texture. Init binds the view children and finds the
 * UMA generator and libraries in the scene, and OnOpen flags the labels and the preview for a
 * rebuild. Update polls: it fills the labels once per dirty flag and then refreshes the protection
 * values. While a rebuild is pending it calls MakePreview, which registers this window on the
 * player's EModelUMA and marks its UMA data dirty. umaData_OnCharacterUpdated then builds a
 * mirrored copy avatar as the render target, and a shader is swapped on that copy once it is
 * created.
 */
using System;
using UMA;
using UMA.CharacterSystem;
using UnityEngine;

public class XUiC_CharacterFrameWindow : XUiController
{
	/// <summary>
	/// Each id must exist as a child; the results of GetChildById are dereferenced directly. The
	/// `as` casts yield null on a view of another type, and only the protection labels are
	/// null-checked later.
	/// </summary>
	public override void Init()
	{
		base.Init();
		this.playerSkinwear = base.GetChildById("playerSkinwear");
		this.playerSkinwear.OnPress += this.PlayerSkinwear_OnPress;
		this.playerSkinwear.OnHover += this.PlayerSkinwear_OnHover;
		this.levelLabel = (base.GetChildById("nameText").ViewComponent as XUiV_Label);
		this.characterNameLabel = (base.GetChildById("characterName").ViewComponent as XUiV_Label);
		this.headImageTexture = (base.GetChildById("headImage").ViewComponent as XUiV_Texture);
		this.ProtConcussive = (base.GetChildById("valueProtConcussive").ViewComponent as XUiV_Label);
		this.ProtPuncture = (base.GetChildById("valueProtPuncture").ViewComponent as XUiV_Label);
		this.ProtRadiation = (base.GetChildById("valueProtRadiation").ViewComponent as XUiV_Label);
		this.ProtWaterproof = (base.GetChildById("valueProtWaterproof").ViewComponent as XUiV_Label);
		this.ProtInsulation = (base.GetChildById("valueProtInsulation").ViewComponent as XUiV_Label);
		this.ProtFireproof = (base.GetChildById("valueProtFireproof").ViewComponent as XUiV_Label);
		// Set so that the first Update fills the name and level labels.
		this.isNameDirty = true;
		// FindObjectOfType returns null when no such object is in the scene; OnOpen searches again
		// while the generator is still null.
		this.generator = UnityEngine.Object.FindObjectOfType<UMAGenerator>();
		this.slotLibrary = UnityEngine.Object.FindObjectOfType<SlotLibrary>();
		this.overlayLibrary = UnityEngine.Object.FindObjectOfType<OverlayLibrary>();
		this.raceLibrary = UnityEngine.Object.FindObjectOfType<RaceLibrary>();
		XUiM_PlayerEquipment.HandleRefreshEquipment += this.HandleEquipmentOnRefreshEquipment;
		// Used in Update as a format string, with the player level as its only argument.
		this.strLevelExtended = Localization.Get("characterScreenLevelStatus_keyExtended", string.Empty);
	}

	private void PlayerSkinwear_OnHover(XUiController _sender, OnHoverEventArgs _e)
	{
		// Rotation scales with frame time, so at 60 fps each hover callback turns the target by
		// about 0.167 units of RotateTarget.
		this.renderTextureSystem.RotateTarget(Time.deltaTime * 10f);
	}

	private void PlayerSkinwear_OnPress(XUiController _sender, EventArgs _e)
	{
		// Equips the dragged stack. The dragged stack is replaced only when AddItem returns a
		// different stack, such as a leftover.
		if (XUiC_DragAndDropWindow.CurrentStack != ItemStack.Empty)
		{
			ItemStack itemStack = XUi.Instance.PlayerEquipment.AddItem(XUiC_DragAndDropWindow.CurrentStack);
			if (XUiC_DragAndDropWindow.CurrentStack != itemStack)
			{
				XUiC_DragAndDropWindow.CurrentStack = itemStack;
			}
		}
	}

	private void HandleEquipmentOnRefreshEquipment()
	{
	}

	public override void Update(float _dt)
	{
		// Nothing can be resolved until a world exists, so the update stops early, before
		// base.Update.
		if (GameManager.Instance == null || GameManager.Instance.World == null)
		{
			return;
		}
		if (this.playerEntity == null)
		{
			this.playerEntity = XUiM_Player.GetPlayer(-1);
		}
		Utils.SetLayerRecursively(this.renderTextureSystem.TargetGO, 11);
		if (this.isNameDirty)
		{
			EntityPlayer player = XUiM_Player.GetPlayer(-1);
			if (player == null)
			{
				// Leaves isNameDirty set, so the labels are tried again on the next frame.
				return;
			}
			this.levelLabel.Text = string.Format(this.strLevelExtended, player.GetLevel());
			this.characterNameLabel.Text = player.EntityName.ToUpper();
			this.isNameDirty = false;
			// A null stack makes the protection labels show the player's own values rather than
			// one item's.
			this.OnPlayerEquipmentChanged(null);
		}
		// rebuildPreview stays true until MakePreview clears it, so it is retried every frame
		// while the player or its model is missing.
		if (this.rebuildPreview)
		{
			this.umaToRenderGPU = this.playerEntity.transform.GetComponentInChildren<UMAData>();
			this.MakePreview();
		}
		// Reassigned every frame, so a recreated render texture is picked up.
		this.headImageTexture.Texture = this.renderTextureSystem.RenderTex;
		if (this.skinCopy != null)
		{
			this.skinCopy.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
		}
		base.Update(_dt);
	}

	public override void OnOpen()
	{
		base.OnOpen();
		this.isNameDirty = true;
		this.rebuildPreview = true;
		if (this.generator == null)
		{
			this.generator = UnityEngine.Object.FindObjectOfType<UMAGenerator>();
			this.slotLibrary = UnityEngine.Object.FindObjectOfType<SlotLibrary>();
			this.overlayLibrary = UnityEngine.Object.FindObjectOfType<OverlayLibrary>();
			this.raceLibrary = UnityEngine.Object.FindObjectOfType<RaceLibrary>();
		}
		if (this.renderTextureSystem.ParentGO == null)
		{
			// The render setup is created only when it has no parent object, and it is sized to
			// the head image view.
			this.renderTextureSystem.Create("playerSkin", new GameObject(), new Vector3(0f, -0.5f, 3f), new Vector3(0f, -0.2f, 7.5f), this.headImageTexture.Size, false, 1f);
		}
	}

	public override void OnClose()
	{
		base.OnClose();
		this.renderTextureSystem.Cleanup();
		(this.playerEntity.emodel as EModelUMA).RemoveOnCharacterUpdatedListener(this);
	}

	public void MakePreview()
	{
		if (this.playerEntity == null)
		{
			return;
		}
		if (this.playerEntity.emodel == null)
		{
			return;
		}
		// The exact type comparison means a subclass of EModelUMA does not match, and then
		// rebuildPreview stays set.
		if (this.playerEntity.emodel.GetType().Equals(typeof(EModelUMA)))
		{
			if (this.umaDummy != null)
			{
				this.rebuildPreview = false;
				return;
			}
			(this.playerEntity.emodel as EModelUMA).AddOnCharacterUpdatedListener(this);
			(this.playerEntity.emodel as EModelUMA).umaDynamicAvatar.umaData.Dirty(true, true, true);
			this.rebuildPreview = false;
		}
	}

	public void umaData_OnCharacterUpdated(UMAData obj)
	{
		this.umaToRenderGPU = obj;
		// The copy is built only while the render setup exists, that is, after OnOpen has created
		// it.
		if (this.renderTextureSystem.ParentGO != null)
		{
			this.GenerateSimpleAvatar(obj);
			this.skinCopy.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
			this.skinCopy.transform.localPosition = Vector3.zero;
			this.renderTextureSystem.SetTargetNoCopy(this.skinCopy, new Vector3(0.05f, -2.63f, 10f), true, 1f);
		}
		// Unsubscribes itself, so each registration yields a single preview build.
		obj.OnCharacterUpdated -= this.umaData_OnCharacterUpdated;
	}

	/// <summary>
	/// Builds a new UMADynamicAvatar from a mirrored copy of the source recipe, with matching
	/// overlays merged, sharing this window's generator. The archetype comes from umaToRenderGPU,
	/// which the caller has just set to the same source. The generator must be a
	/// UMAGeneratorBuiltin, because its preview animation controller is read from it.
	/// </summary>
	private void GenerateSimpleAvatar(UMAData sourceUmaData)
	{
		this.skinCopy = new GameObject();
		UMADynamicAvatar dynamicAvatar = this.skinCopy.AddComponent<UMADynamicAvatar>();
		dynamicAvatar.Initialize();
		dynamicAvatar.umaGenerator = this.generator;
		dynamicAvatar.umaData.umaGenerator = this.generator;
		dynamicAvatar.umaData.umaRecipe = sourceUmaData.umaRecipe.Mirror();
		dynamicAvatar.umaData.umaRecipe.MergeMatchingOverlays();
		dynamicAvatar.umaData.ArchetypeIsPlayer = this.umaToRenderGPU.ArchetypeIsPlayer;
		dynamicAvatar.umaData.ArchetypeName = this.umaToRenderGPU.ArchetypeName;
		UMAGeneratorBuiltin builtinGenerator = this.generator as UMAGeneratorBuiltin;
		dynamicAvatar.animationController = builtinGenerator.characterPreviewController;
		// Subscribed before UpdateNewRace starts the build, so the creation event is not missed.
		dynamicAvatar.umaData.OnCharacterCreated += this.Avatar_UpdatePreviewShader;
		dynamicAvatar.UpdateNewRace(true);
	}

	/// <summary>
	/// Runs once the copy has been created. It caches the copy's Animator, and when the renderer
	/// has at least three materials it sets the shader on index 2 in both materials and
	/// sharedMaterials.
	/// </summary>
	private void Avatar_UpdatePreviewShader(UMAData obj)
	{
		this.playerAnimator = this.skinCopy.GetComponentInChildren<Animator>();
		SkinnedMeshRenderer skinRenderer = this.skinCopy.GetComponentInChildren<SkinnedMeshRenderer>();
		if (skinRenderer != null)
		{
			if (skinRenderer.materials != null && skinRenderer.materials.Length > 2 && skinRenderer.materials[2] != null)
			{
				skinRenderer.materials[2].shader = Shader.Find("Custom/SDF Glow");
			}
			if (skinRenderer.sharedMaterials != null && skinRenderer.sharedMaterials.Length > 2 && skinRenderer.sharedMaterials[2] != null)
			{
				skinRenderer.sharedMaterials[2].shader = Shader.Find("Custom/SDF Glow");
			}
		}
		obj.OnCharacterCreated -= this.Avatar_UpdatePreviewShader;
	}

	internal void OnPlayerEquipmentChanged(XUiC_EquipmentStack stack)
	{
		// A non-empty stack shows that item's values alone; a null or empty stack falls through to
		// the player's totals.
		if (stack != null && !stack.ItemStack.IsEmpty())
		{
			ItemValue itemValue = stack.ItemValue;
			if (this.ProtConcussive != null)
			{
				this.ProtConcussive.Text = XUiM_PlayerDefense.GetConcussive(itemValue);
			}
			if (this.ProtPuncture != null)
			{
				this.ProtPuncture.Text = XUiM_PlayerDefense.GetPuncture(itemValue);
			}
			if (this.ProtRadiation != null)
			{
				this.ProtRadiation.Text = XUiM_PlayerDefense.GetRadiation(itemValue);
			}
			if (this.ProtWaterproof != null)
			{
				this.ProtWaterproof.Text = XUiM_PlayerDefense.GetWaterproof(itemValue);
			}
			if (this.ProtInsulation != null)
			{
				this.ProtInsulation.Text = XUiM_PlayerDefense.GetInsulation(itemValue);
			}
			if (this.ProtFireproof != null)
			{
				this.ProtFireproof.Text = XUiM_PlayerDefense.GetFireproof(itemValue);
			}
			if (this.ProtWeight != null)
			{
				this.ProtWeight.Text = XUiM_PlayerDefense.GetWeight(itemValue);
			}
			return;
		}
		if (this.playerEntity == null)
		{
			// Resolved lazily, because this can run from Update before the player has been cached.
			this.playerEntity = XUiM_Player.GetPlayer(-1);
		}
		if (this.ProtConcussive != null)
		{
			this.ProtConcussive.Text = XUiM_PlayerDefense.GetConcussive(this.playerEntity);
		}
		if (this.ProtPuncture != null)
		{
			this.ProtPuncture.Text = XUiM_PlayerDefense.GetPuncture(this.playerEntity);
		}
		if (this.ProtRadiation != null)
		{
			this.ProtRadiation.Text = XUiM_PlayerDefense.GetRadiation(this.playerEntity);
		}
		if (this.ProtWaterproof != null)
		{
			this.ProtWaterproof.Text = XUiM_PlayerDefense.GetWaterproof(this.playerEntity);
		}
		if (this.ProtInsulation != null)
		{
			this.ProtInsulation.Text = XUiM_PlayerDefense.GetInsulation(this.playerEntity);
		}
		if (this.ProtFireproof != null)
		{
			this.ProtFireproof.Text = XUiM_PlayerDefense.GetFireproof(this.playerEntity);
		}
		if (this.ProtWeight != null)
		{
			this.ProtWeight.Text = XUiM_PlayerDefense.GetWeight(this.playerEntity);
		}
	}

	private XUiV_Label levelLabel;

	private XUiV_Label characterNameLabel;

	private XUiV_Label ProtConcussive;

	private XUiV_Label ProtPuncture;

	private XUiV_Label ProtRadiation;

	private XUiV_Label ProtWaterproof;

	private XUiV_Label ProtInsulation;

	private XUiV_Label ProtFireproof;

	private XUiV_Label ProtWeight;

	private XUiController playerSkinwear;

	private XUiV_Texture headImageTexture;

	private EntityPlayer playerEntity;

	private GameObject skinCopy;

	private UMAPlayerPreviewBuilder umaPlayerPreviewBuilder;

	private Camera camRef;

	public SlotLibrary slotLibrary;

	public OverlayLibrary overlayLibrary;

	public RaceLibrary raceLibrary;

	public UMAGeneratorBase generator;

	public UMAData umaData;

	public RuntimeAnimatorController animationController;

	public float atlasResolutionScale;

	/// <summary>
	/// Created with the window; OnOpen calls Create on it and OnClose calls Cleanup.
	/// </summary>
	private RenderTextureSystem renderTextureSystem = new RenderTextureSystem();

	private bool isNameDirty;

	/// <summary>
	/// Set by OnOpen and cleared by MakePreview once the preview request has been made or is
	/// already present.
	/// </summary>
	private bool rebuildPreview;

	private string strLevelExtended;

	private Transform umaDummy;

	/// <summary>
	/// Source UMA data whose archetype values are copied onto the preview avatar.
	/// </summary>
	private UMAData umaToRenderGPU;

	private GameObject renderDummy;

	private Animator playerAnimator;
}
