using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using VoxelBusters.NativePlugins;

/// <summary>
/// Keeps a copy of the save in the cloud once the tutorial is over and the player agreed
/// (CloudDialogBox). The copy is every saved key of the game's progress (IntKeys, StringKeys, the
/// owned items, the keys of the scene's stores and skin managers and the DateEvents dates) as JSON
/// under one cloud key; device settings (language, audio, notifications, cloud consent, ads) stay on
/// the device. CompareStuff uploads the device copy unless the cloud copy is ahead, in which case
/// chooseSavePopup lets the player keep the device data or load the cloud data.
/// </summary>
public class CloudSaveManagerOG : MonoBehaviour
{
    public static CloudSaveManagerOG instance;

    public const string CloudKey = "CLOUD_SAVE";

    public ChooseSavePopup chooseSavePopup;
    public TransitionManager transitionManager;
    public GenericGameStore[] stores;
    public GenericSkinManager[] skinManagers;

    /// <summary>
    /// Saved keys besides the owned items (RoomIngredientsManager.UnlockKey); {b} stands for each
    /// book, {l} for each log entry, {n} and {m} for each index below MaxIndex.
    /// </summary>
    static readonly string[] IntKeys =
    {
        "TUTORIAL", "TravelTimes", "DerpyCounts", "SmartyCounts", "SKIN_NOW", "SKIN_{n}", "TrashCount",
        "FIRST_CREATION", "CloudPopUpShowed", "CURRENTSALEID", "ShowDailyRewardNotification", "ItemsForInterstitial",
        "POT_STATE", "POT_INGREDIENT", "POT_INGREDIENT_BookType", "LAST_PARENTINGREDIENT_{n}", "LAST_INGREDIENT_TYPE",
        "GiveRepeatedReward", RecipesManager.CurrentBookKey, PoopGolem.FillKey, "{b}_OWNED", "{b}_ALL", "COUNT_INGREDIENT_{b}_{n}", "TRY_{b}__{n}_{m}",
        "LOGEVENT_{l}_{b}_RESULT", "LOGEVENT_{l}_{b}_RECIPE_1", "LOGEVENT_{l}_{b}_RECIPE_2", "LOGEVENT_{l}_{b}_DISCOVERTYPE"
    };

    static readonly string[] StringKeys = { "PRESENT_DAY_", "LAST_INGREDIENT_NAME", "SavedTime_Key_{n}" };

    static readonly string[] LogNames = { "ONE", "TWO", "THREE", "FOUR", "FIVE" };

    const int MaxIndex = 64;

    /// <summary>
    /// A copy of the save: its int and string keys.
    /// </summary>
    public class SaveData
    {
        public Dictionary<string, int> ints = new Dictionary<string, int>();
        public Dictionary<string, string> strings = new Dictionary<string, string>();
    }

    private bool started;
    private bool cloudReady;
    private SaveData cloudData;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Runs as the scene starts and again when the tutorial ends: once the tutorial is done and
    /// cloud save is accepted, signs in and opens the cloud store, then compares.
    /// </summary>
    public void Start()
    {
        if (started || !PlayerPrefs.HasKey("TUTORIAL") || PlayerPrefs.GetInt("IsCloudSaveAccepted") != 1)
        {
            return;
        }
        started = true;
        NPBinding.GameServices.LocalUser.Authenticate(OnSignedIn);
    }

    void OnSignedIn(bool success, string error)
    {
        if (!success)
        {
            // A later CompareStuff tries to sign in again.
            Debug.Log(this + "-OnSignedIn failed: " + error);
            started = false;
            return;
        }
        CloudServices.KeyValueStoreDidInitialiseEvent += OnCloudInitialised;
        NPBinding.CloudServices.Initialise();
    }

    void OnCloudInitialised(bool success)
    {
        CloudServices.KeyValueStoreDidInitialiseEvent -= OnCloudInitialised;
        if (!success)
        {
            started = false;
            return;
        }
        cloudReady = true;
        CompareStuff();
    }

    /// <summary>
    /// Uploads the device copy when there is no cloud copy or the device is not behind; when the
    /// cloud copy is ahead, shows both summaries in chooseSavePopup. Before the cloud is ready it
    /// starts it instead (which compares once ready).
    /// </summary>
    public void CompareStuff()
    {
        if (!cloudReady)
        {
            Start();
            return;
        }
        SaveData device = ReadDevice();
        string json = NPBinding.CloudServices.GetString(CloudKey);
        if (string.IsNullOrEmpty(json))
        {
            Upload(device);
            return;
        }
        cloudData = JsonMapper.ToObject<SaveData>(json);
        if (Progress(cloudData) > Progress(device))
        {
            chooseSavePopup.gameObject.SetActive(true);
            chooseSavePopup.DataShown(Summary(device), Summary(cloudData));
        }
        else
        {
            Upload(device);
        }
    }

    /// <summary>
    /// The popup's "use device data": the device copy replaces the cloud copy.
    /// </summary>
    public void UseDeviceData()
    {
        chooseSavePopup.gameObject.SetActive(false);
        Upload(ReadDevice());
    }

    /// <summary>
    /// The popup's "use cloud data": the cloud copy replaces the device's saved keys, then the game
    /// reloads through the transition scene.
    /// </summary>
    public void UseCloudData()
    {
        chooseSavePopup.gameObject.SetActive(false);
        SaveData device = ReadDevice();
        foreach (string key in device.ints.Keys)
        {
            PlayerPrefs.DeleteKey(key);
        }
        foreach (string key in device.strings.Keys)
        {
            PlayerPrefs.DeleteKey(key);
        }
        foreach (KeyValuePair<string, int> pair in cloudData.ints)
        {
            PlayerPrefs.SetInt(pair.Key, pair.Value);
        }
        foreach (KeyValuePair<string, string> pair in cloudData.strings)
        {
            PlayerPrefs.SetString(pair.Key, pair.Value);
        }
        PlayerPrefs.Save();
        // The wallet and the dates are kept in statics; they are read again from the new keys.
        Inventory.LoadSavedData();
        DateEvents.LoadDateData();
        transitionManager.LoadTransitionScene();
    }

    void Upload(SaveData device)
    {
        NPBinding.CloudServices.SetString(CloudKey, JsonMapper.ToJson(device));
        NPBinding.CloudServices.Synchronise();
    }

    SaveData ReadDevice()
    {
        List<string> intKeys = new List<string>();
        foreach (string pattern in IntKeys)
        {
            intKeys.AddRange(Expand(pattern));
        }
        intKeys.AddRange(UnlockKeys());
        for (int i = 0; i < stores.Length; i++)
        {
            intKeys.AddRange(Expand(stores[i].StoreKey + "{n}"));
        }
        for (int i = 0; i < skinManagers.Length; i++)
        {
            intKeys.Add(skinManagers[i].ManagerName);
        }

        SaveData data = new SaveData();
        foreach (string key in intKeys)
        {
            if (PlayerPrefs.HasKey(key))
            {
                data.ints[key] = PlayerPrefs.GetInt(key);
            }
        }
        foreach (string pattern in StringKeys)
        {
            foreach (string key in Expand(pattern))
            {
                if (PlayerPrefs.HasKey(key))
                {
                    data.strings[key] = PlayerPrefs.GetString(key);
                }
            }
        }
        // Each DateEvents index entry names the key that holds its date.
        List<string> dateKeys = new List<string>();
        foreach (KeyValuePair<string, string> pair in data.strings)
        {
            if (pair.Key.StartsWith("SavedTime_Key_") && PlayerPrefs.HasKey(pair.Value))
            {
                dateKeys.Add(pair.Value);
            }
        }
        foreach (string key in dateKeys)
        {
            data.strings[key] = PlayerPrefs.GetString(key);
        }
        return data;
    }

    static IEnumerable<string> Expand(string pattern)
    {
        if (pattern.Contains("{b}"))
        {
            for (int b = 0; Enum.IsDefined(typeof(Books), b); b++)
            {
                foreach (string key in Expand(pattern.Replace("{b}", ((Books)b).ToString())))
                {
                    yield return key;
                }
            }
        }
        else if (pattern.Contains("{l}"))
        {
            foreach (string name in LogNames)
            {
                foreach (string key in Expand(pattern.Replace("{l}", name)))
                {
                    yield return key;
                }
            }
        }
        else if (pattern.Contains("{n}") || pattern.Contains("{m}"))
        {
            string token = pattern.Contains("{n}") ? "{n}" : "{m}";
            for (int i = 0; i < MaxIndex; i++)
            {
                foreach (string key in Expand(pattern.Replace(token, i.ToString())))
                {
                    yield return key;
                }
            }
        }
        else
        {
            yield return pattern;
        }
    }

    static int Get(SaveData data, string key)
    {
        int value;
        return data.ints.TryGetValue(key, out value) ? value : 0;
    }

    static int CompletedBooks(SaveData data)
    {
        int count = 0;
        for (int b = 0; Enum.IsDefined(typeof(Books), b); b++)
        {
            if (data.ints.ContainsKey((Books)b + "_ALL"))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// The owned-item keys of every book.
    /// </summary>
    static IEnumerable<string> UnlockKeys()
    {
        for (int b = 0; Enum.IsDefined(typeof(Books), b); b++)
        {
            for (int n = 0; n < MaxIndex; n++)
            {
                yield return RoomIngredientsManager.UnlockKey((Books)b, n);
            }
        }
    }

    static int OwnedItems(SaveData data)
    {
        int count = 0;
        foreach (string key in UnlockKeys())
        {
            if (data.ints.ContainsKey(key))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Progress: items discovered in every book, then travels (mixes made).
    /// </summary>
    static long Progress(SaveData data)
    {
        return OwnedItems(data) * 1000000L + Get(data, "TravelTimes");
    }

    static string Summary(SaveData data)
    {
        return LanguageWizard.GetGameText(Google2u.Game.rowIds.str_tomes) + ": " + CompletedBooks(data)
            + "\nItems: " + OwnedItems(data)
            + "\nCoins: " + Get(data, "DerpyCounts")
            + "\nGems: " + Get(data, "SmartyCounts");
    }
}
