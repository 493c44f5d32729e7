// Stand-in for the UMA character system types that XUiC_CharacterFrameWindow uses. Not UMA:
// the generator and libraries are plain objects; UMAData raises OnCharacterUpdated when made
// dirty and OnCharacterCreated when a new race is built, so the preview path runs.
using System;
using UnityEngine;

namespace UMA
{
    public class UMARecipe
    {
        public string race;
        public bool merged;

        public UMARecipe Mirror()
        {
            return new UMARecipe { race = race };
        }

        public void MergeMatchingOverlays()
        {
            merged = true;
        }
    }

    public class UMAData : MonoBehaviour
    {
        public UMAGeneratorBase umaGenerator;
        public UMARecipe umaRecipe;
        public bool ArchetypeIsPlayer;
        public string ArchetypeName;

        public event Action<UMAData> OnCharacterUpdated;
        public event Action<UMAData> OnCharacterCreated;

        public void Dirty(bool dnaDirty, bool textureDirty, bool meshDirty)
        {
            if (OnCharacterUpdated != null) OnCharacterUpdated(this);
        }

        internal void Created()
        {
            if (OnCharacterCreated != null) OnCharacterCreated(this);
        }
    }

    public class UMAGeneratorBase : MonoBehaviour
    {
    }

    public class UMAGeneratorBuiltin : UMAGeneratorBase
    {
        public RuntimeAnimatorController characterPreviewController;
    }

    public class UMAGenerator : UMAGeneratorBuiltin
    {
    }

    public class SlotLibrary : MonoBehaviour
    {
    }

    public class OverlayLibrary : MonoBehaviour
    {
    }

    public class RaceLibrary : MonoBehaviour
    {
    }

    public class UMADynamicAvatar : MonoBehaviour
    {
        public UMAData umaData;
        public UMAGeneratorBase umaGenerator;
        public RuntimeAnimatorController animationController;

        public void Initialize()
        {
            if (umaData == null) umaData = gameObject.AddComponent<UMAData>();
        }

        public void UpdateNewRace(bool rebuild)
        {
            umaData.Created();
        }
    }
}

namespace UMA.CharacterSystem
{
    /// <summary>Declared by the preview window; nothing calls it.</summary>
    public class UMAPlayerPreviewBuilder : MonoBehaviour
    {
    }
}
