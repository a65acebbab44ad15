/*
 * Keeps the player's character skin: unlock flags and the chosen skin live in PlayerPrefs, and
 * each body part's sprite is loaded from Resources by skin ID and cached. Start sets the static
 * instance, splits IDs 0 to SkinCount-1 into locked and unlocked lists, then pushes the current
 * sprites to the renderers. Changing skin clears the caches, reloads the renderers and raises
 * SkingUserChanged.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class WizardSkinManager : MonoBehaviour {

    public delegate void WizardSkinEvent();
    public static event WizardSkinEvent SkingUserChanged;
    static string path = "Chars";
    public static int SkinID
    {
        get
        {
            // GetInt returns 0 when the key is absent, so the default skin is 0, which
            // isSkinUnlocked always treats as unlocked.
            return PlayerPrefs.GetInt("SKIN_NOW");
        }
        set
        {
            PlayerPrefs.SetInt("SKIN_NOW", value);
        }
    }
    public static int SkinCount = 38;
    public List<int> LockedSkins;
    public List<int> UnlockedSkins;
    public static WizardSkinManager instance;

    /// <summary>
    /// Per-part cache; null means the matching property loads the sprite for the current SkinID on
    /// its next read.
    /// </summary>
    public Sprite _HeadSprite, _BodySprite, _HandSprite, _PortraitSprite;
    public Sprite HeadSprite
    {
        get
        {
        if(_HeadSprite == null)
            {
                _HeadSprite = GetSkinSprite(SkinID, eBodyPart.face);
            }
            return _HeadSprite;
        }
    }

    public Sprite BodySprite
    {
        get
        {
            if (_BodySprite == null)
            {
                _BodySprite = GetSkinSprite(SkinID, eBodyPart.body);
            }
            return _BodySprite;
        }
    }
    public Sprite HandSprite
    {
        get
        {
            if (_HandSprite == null)
            {
                _HandSprite = GetSkinSprite(SkinID, eBodyPart.hands);
            }
            return _HandSprite;
        }
    }
    public Sprite PortraitSprite
    {
        get
        {
            if (_PortraitSprite == null)
            {
                _PortraitSprite = GetSkinSprite(SkinID, eBodyPart.emblem);
            }
            return _PortraitSprite;

        }
    }

    public SpriteRenderer HeadRenderer, BodyRenderer, HandRenderer;
    public Image PortaitRenderer;
    // Use this for initialization
    void Start () {
        instance = this;
        InitSkinsData();
	}

    void InitSkinsData()
    {
        LockedSkins = new List<int>();
        UnlockedSkins = new List<int>();
        for (int i = 0; i < SkinCount; i ++)
        {
            if (isSkinUnlocked(i))
            {
                UnlockedSkins.Add(i);
            }
            else
            {
                LockedSkins.Add(i);
            }
        }
        LoadSpritesToRenderers();
    }

    /// <summary>
    /// Picks one locked skin, saves its SKIN_ flag, moves it to the unlocked list and returns its
    /// ID; with locked [3, 7, 12] and rand 1 it unlocks and returns 7. An empty locked list returns
    /// 0.
    /// </summary>
    public int UnlockRandomSkin()
    {
        int rand = Random.Range(0, LockedSkins.Count);
        if (LockedSkins.Count > 0)
        {
            int tSkin = LockedSkins[rand];
            PlayerPrefs.SetInt("SKIN_" + tSkin, 1);
            UnlockedSkins.Add(LockedSkins[rand]);
            LockedSkins.RemoveAt(rand);
            return tSkin;
        }
        return 0;
    }

    /// <summary>
    /// Returns a random unlocked ID, or 0 if the list is empty.
    /// </summary>
    public int GetRandomUnlockedSkin()
    {
        int rand = Random.Range(0, UnlockedSkins.Count);
        if (UnlockedSkins.Count > 0)
        {
            return UnlockedSkins[rand];
        }
        return 0;
    }

    public bool isSkinUnlocked(int ID)
    {
        // Only the presence of the key counts, not its value; skin 0 needs no key.
        if(ID == 0 || PlayerPrefs.HasKey("SKIN_" + ID))
        {
            return true;
        }
        return false;
    }

    public void SetSkin(int iD)
    {
        if (isSkinUnlocked(iD))
        {
            if(SoundManager.instance != null)
            {
                SoundManager.instance.PlayRandomTap();
            }
            // Caches are cleared before reloading so the property getters fetch sprites for the
            // new ID; listeners are told only after the renderers show them.
            SkinID = iD;
            _HeadSprite = null;
            _BodySprite = null;
            _HandSprite = null;
            _PortraitSprite = null;
            PlayerPrefs.SetInt("SKIN_NOW", iD);
            LoadSpritesToRenderers();
            if (SkingUserChanged != null)
            {
                SkingUserChanged();
            }
        }
    }

    /// <summary>
    /// Same steps as SetSkin but without the unlock check.
    /// </summary>
    public void ForceSetSkin(int iD)
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.PlayRandomTap();
        }
        SkinID = iD;
        _HeadSprite = null;
        _BodySprite = null;
        _HandSprite = null;
        _PortraitSprite = null;
        PlayerPrefs.SetInt("SKIN_NOW", iD);
        LoadSpritesToRenderers();
        if (SkingUserChanged != null)
        {
            SkingUserChanged();
        }
    }

    /// <summary>
    /// Builds a path under Chars from the part and ID: skin 5 gives Chars/face-5, Chars/body-5,
    /// Chars/hands-5, and Chars/character5 for the emblem; any other part gives null.
    /// </summary>
    public static  Sprite GetSkinSprite(int ID,  eBodyPart piece)
    {
        switch (piece)
        {
            case eBodyPart.face:
                return Resources.Load<Sprite>(path + "/face-"+ID);
            case eBodyPart.body:
                return Resources.Load<Sprite>(path + "/body-" + ID);
            case eBodyPart.hands:
                return Resources.Load<Sprite>(path + "/hands-" + ID);
            case eBodyPart.emblem:
                return Resources.Load<Sprite>(path + "/character" + ID);
        }
        return null;
    }

    /// <summary>
    /// Reads the caching properties, so a sprite already loaded for this skin is reused rather than
    /// loaded again.
    /// </summary>
    public void LoadSpritesToRenderers()
    {

        
        HeadRenderer.sprite = HeadSprite;
        BodyRenderer.sprite = BodySprite;
        HandRenderer.sprite = HandSprite;
        PortaitRenderer.sprite = PortraitSprite;
        
    }
}
