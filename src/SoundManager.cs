using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Main Script to Control the Music and Audio for the whole game
/// </summary>
public class SoundManager : MonoBehaviour
{
    //AUDIO CLIPS
    /// <summary>
    /// INTRO BGM
    /// </summary>
    public AudioClip introSong;


    /// <summary>
    /// Looped Background Music
    /// </summary>
    public AudioClip loopedSong;

    /// <summary>
    /// Cooking Music
    /// </summary>
    public AudioClip secondLayer;

  
    /// <summary>
    /// Reference to the Music AudioLibrary
    /// </summary>
    public List<AudioClip> Clips = new List<AudioClip>();
    /// <summary>
    /// Dictinary of AudioClips to Reference the Clips as Strings and get it from the Audio Library
    /// </summary>
    private Dictionary<string, AudioClip> ClipsPairs = new Dictionary<string, AudioClip>();

    /// <summary>
    /// Reference to the AudioSource
    /// </summary>
    public AudioSource MusicSource;
    /// <summary>
    /// Reference to the Second AudioSource for Cooking
    /// </summary>
    public AudioSource MusicSource2;
    /// <summary>
    /// Reference to the Audio Source pool
    /// </summary>
    Stack<AudioSource> Sources = new Stack<AudioSource>();

    /// <summary>
    /// Reference to the Audio Listener component, for Global Volume Control
    /// </summary>
    public AudioListener output;
    /// <summary>
    /// Boolean to tell the object if it has been Muted or not from the Settings Menu
    /// </summary>
    public bool Muted;
    /// <summary>
    /// Instance that stores the actual instance of the Object for generic Interaction from other objects
    /// </summary>
    public static SoundManager instance;
    /// <summary>
    /// The Value for the Audio Limit
    /// </summary>
    public static float VolumeLimit
    {
        // Reading also writes: the first read on a fresh install stores the 0.7 default, so later
        // reads always find the key.
        get
        {
            //If the volume exist in Playerprefs then use the same
            if (PlayerPrefs.HasKey("MUSIC_LEVEL"))
            {
                return PlayerPrefs.GetFloat("MUSIC_LEVEL");
            }
            //Else store the default volume in Player prefs
            else
            {
                PlayerPrefs.SetFloat("MUSIC_LEVEL", .7f);
                return .7f;
            }
        }
        set
        {
            // Every assignment is persisted and immediately pushed to both music sources through
            // the live instance, if one exists.
            PlayerPrefs.SetFloat("MUSIC_LEVEL", value);
            if(instance != null)
            {
                instance.UpdateMusicVolume();
               
            }
        }
    }

    /// <summary>
    /// Flag used for Coroutines
    /// </summary>
    bool DataLoaded;

    /// <summary>
    /// The music level last set from the settings, which SaveNewMusicVolume stores
    /// </summary>
    float newMusicVolume;

    /// <summary>
    /// Audio List for Giggles on Alchemist
    /// </summary>
    public AudioClip[] giggleClips;

    /// <summary>
    /// Audio List of Bubble Pops when Travelling
    /// </summary>
    public AudioClip[] bubblePops;

    /// <summary>
    /// Audio List of Book Page Flips
    /// </summary>
    public AudioClip[] pageClips;
    /// <summary>
    /// Audio List of Taps
    /// </summary>
    public AudioClip[] playRandomTap;
    /// <summary>
    /// Registers the Event for Cooking for music Control
    /// </summary>
    private void Awake()
    {
        // Subscribed in Awake so the handler is in place before any travel can start; OnDestroy
        // removes it.
        PotManager.StartTravel += EnableCookMusic;
  
    }

    private void OnDestroy()
    {
        PotManager.StartTravel -= EnableCookMusic;
    }

  
    /// <summary>
    /// Coroutine Reference for a Fade effect
    /// </summary>
    IEnumerator FadeNum;
    /// <summary>
    /// Coroutine Reference for the Fade of the Second AudioSource 
    /// </summary>
    IEnumerator SecondTrackNum;
    /// <summary>
    /// Plays the Cooking BGM on to the second AudioSource
    /// </summary>
    public void EnableCookMusic()
    {
        if(MusicSource2 != null)
        {
            MusicSource2.loop = true;
            // Starts the cooking layer at the same playback position as the main loop so the two
            // tracks stay in step.
            MusicSource2.clip = secondLayer;
            MusicSource2.time = MusicSource.time;
            // Starts silent; FadeSecondAudio raises it toward VolumeLimit.
            MusicSource2.volume = 0;
            // Only one fade may drive the second source at a time; a stale fade would fight the
            // new one over the volume.
            if(SecondTrackNum != null)
            {
                StopCoroutine(SecondTrackNum);
            }
            SecondTrackNum = FadeSecondAudio(MusicSource2);
            StartCoroutine(SecondTrackNum);
            MusicSource2.Play();
        }
    }

    /// <summary>
    /// Removes the smaller BGM when Touchdown
    /// </summary>
    public void DisableCookMusic()
    {
        // The fade must be stopped first, otherwise it would keep raising the volume back up after
        // it is zeroed.
        if (SecondTrackNum != null)
        {
            StopCoroutine(SecondTrackNum);
        }
        MusicSource2.volume = 0;
    }

    /// <summary>
    /// Starts the Looped Song
    /// </summary>
    public void EnableBGMusic()
    {
        MusicSource.Play();
        // Music plays at 60% of the saved level, e.g. 0.7 saved gives 0.42.
        MusicSource.volume = VolumeLimit * .6f ;
    }

    /// <summary>
    /// Disables the Looped Music 
    /// </summary>
    public void DisableBGMusic()
    {
        // Only silences the source; it keeps playing, so EnableBGMusic can resume without a
        // restart.
        MusicSource.volume = 0;
    }

    /// <summary>
    /// Initializes the sources and starts the Music
    /// </summary>
    IEnumerator Start()
    {
        // The first SoundManager to start keeps the static instance; later ones still build their
        // own sources.
        if (instance == null)
        {
            instance = this;
        }
        // Clip names must be unique in Clips, since Dictionary.Add throws on a duplicate key.
        InitializeAudioDictionary();
        // Create reference sources
        CreateSource();
        CreateSource();
        CreateSource();

        if (PlayerPrefs.HasKey("MUTED"))
        {
            Muted = PlayerPrefs.GetInt("MUTED") == 0?false : true;
        }
        newMusicVolume = VolumeLimit;
        // Waits one frame before starting music so other objects' Start, such as PotManager's
        // state, has run.
        yield return null;
        InitMusic();
        DataLoaded = true;
    }

    /// <summary>
    /// Start Loop Music
    /// </summary>
    public void InitMusic()
    {
        if(PotManager.state == ePotState.cooking)
        {
            EnableCookMusic();
        }
        // Fades toward 50% of the saved level, while EnableBGMusic and UpdateMusicVolume use 60%.
        FadeInClip(MusicSource, loopedSong, VolumeLimit * .5f);
    }

    public void SaveNewMusicVolume()
    {
        if(MusicSource != null)
        {
            // Stores the level last set, not the source's volume, which the setter rescales by 0.6;
            // so repeated calls keep the same level.
            VolumeLimit = newMusicVolume;

        }
    }

    public void UpdateMusicVolume()
    {

        if (MusicSource != null)
        {
            MusicSource.volume = VolumeLimit * .6f ;
        }
        // A cooking layer turned off (volume 0) stays off.
        if(MusicSource2 != null && MusicSource2.volume > 0)
        {
            MusicSource2.volume = VolumeLimit * .6f;
        }
    }

    /// <summary>
    /// Update the Music volume from settings Main Menu scene
    /// </summary>
    public void SetNewMusicVolume(float VolumeValue)
    {
        // A volume of 0 or below stops the source outright instead of only silencing it.
        MusicSource.volume = VolumeValue;
        newMusicVolume = MusicSource.volume;
        if (MusicSource.volume > 0)
        {
            if (!MusicSource.isPlaying)
            {
                MusicSource.Play();
            }
        }
        else
        {
            MusicSource.Stop();
        }
    }

    /// <summary>
    /// Initialize all the Dictionary objects in order to get a reference to each AudioClip by its name
    /// </summary>
    private void InitializeAudioDictionary()
    {
        for (int i=0;i<Clips.Count;i++)
        {
            ClipsPairs.Add(Clips[i].name, Clips[i]);
        }
    }

   /// <summary>
   /// Create a new Audiosource for Cache
   /// </summary>
   private void CreateSource()
    {
        AudioSource source = gameObject.AddComponent<AudioSource>();
        source.loop = false;
        source.playOnAwake = false;
        source.Stop();
        Sources.Push(source);
    }

    /// <summary>
    /// Get an AudioSource from the Cache
    /// </summary>
    private AudioSource GetSource()
    {
        AudioSource source = null;

        // The pool is never empty when popping: a fresh source is added on demand, so overlapping
        // sounds all get their own source.
        if(Sources.Count <=0)
        {
            CreateSource();
        }
        source = Sources.Pop();
        return source;
    }

    /// <summary>
    /// Disable the Sound game for the object
    /// </summary>
    public void MuteSound()
    {
        Muted = true;
        PlayerPrefs.SetInt("MUTED", 1);
    }
    /// <summary>
    /// Enable Sound Game for the object
    /// </summary>
    public void UnMuteSound()
    {
        Muted = false;
        PlayerPrefs.SetInt("MUTED", 0);
    }
    


    /// <summary>
    /// Play sound to be reproduced by an AudioSOurce
    /// </summary>
    public void PlaySound(string ID)
    {
        // Mute blocks PlaySound, and the PlayRandom and PlayID methods below too.
        if (Muted)
        {
            return;
        }
        AudioSource Source = GetSource();
        // The ID must match a clip name in Clips, or the dictionary lookup throws
        // KeyNotFoundException.
        StartCoroutine(PlayClipOnSource(Source, ClipsPairs[ID]));
    }

    /// <summary>
    /// COroutine that plays sound on an aux object, and Pushs the AudioSource back to the cache
    /// </summary>
    IEnumerator PlayClipOnSource(AudioSource iSource, AudioClip clip)
    {
        // The source is only returned to the pool after the full clip length, so it is never
        // reused mid-sound.
        float clipLength = clip.length;
        iSource.volume = VolumeLimit;
        iSource.PlayOneShot(clip);
        yield return new WaitForSeconds(clipLength);
        iSource.Stop();
        Sources.Push(iSource);
    }

    /// <summary>
    /// Test Method / Not in use
    /// </summary>
    IEnumerator ChangeTrackAfterTime(AudioSource iSource, AudioClip clipToChange)
    {
       yield return new WaitForSeconds(iSource.clip.length);
        iSource.clip = clipToChange;
        iSource.Play();
        iSource.loop = true;
    }

    /// <summary>
    /// Plays a Specific Clip with a fade effect
    /// </summary>
    /// <param name="iSource">Source to Play the Clip on</param>
    /// <param name="clip">Clip to play</param>
    /// <param name="limit">Volume Limit</param>
    /// <param name="delay">Time to apply the fade effect</param>
    public void FadeInClip(AudioSource iSource, AudioClip clip,float limit,float delay = .2f,float StartTime = 0 , float speed = 1)
    {
        iSource.clip = clip;
        iSource.Play();
        // A StartTime of 0 keeps the position Play starts from.
        if (StartTime != 0)
        {
            iSource.time = StartTime;
        }
     
        StartCoroutine(FadeAudio(iSource, limit, delay, speed));
    }


    /// <summary>
    /// Fades out the current clip being played on the specified source
    /// </summary>
    public void FadeOutClip(AudioSource iSource,float delay = .2f,float speed = .01f)
    {
        StartCoroutine(FadeAudio(iSource, 0, delay, speed));
    }

    /// <summary>
    /// Applys the Fade effect on to the AudioSource
    /// </summary>
    IEnumerator FadeAudio(AudioSource iSource, float TargetAudio, float delay = .2f, float speed = 1)
    {
        // Each step adds 0.05 to t and the loop runs while t is below VolumeLimit, so at 0.7 there
        // are 14 steps; with delay 0.2 that is about 2.8 seconds. The speed argument is not read.
        float t = 0;
        WaitForSeconds waitDelay = new WaitForSeconds(delay);
        do
        {

            // Lerping from the current volume with a growing t makes the change fast at first and
            // slower near the target.
            iSource.volume = Mathf.Lerp(iSource.volume, TargetAudio, t);
            t += .05f;
            yield return waitDelay;
        } while (t < VolumeLimit);
        // Snaps to the exact target, because the Lerp steps can stop short of it.
        iSource.volume = TargetAudio;
    }

    /// <summary>
    /// Applys the fade Effect on the secondary Audio Source
    /// </summary>
    IEnumerator FadeSecondAudio(AudioSource iSource)
    {
        float t = 0;
        // Same step scheme as FadeAudio with a fixed 0.5 second wait: at VolumeLimit 0.7 the fade
        // lasts about 7 seconds.
        WaitForSeconds waitDelay = new WaitForSeconds(.5f);
        do
        {
            iSource.volume = Mathf.Lerp(iSource.volume, VolumeLimit, t);
            t += .05f;
            yield return waitDelay;
        } while (t < VolumeLimit);
        iSource.volume = VolumeLimit;
    }

    /// <summary>
    /// Plays a giggle on the Alchemist
    /// </summary>
    public void PlayRandomGiggle()
    {
        PlayRandomFromGroup(ref giggleClips);
    }

    /// <summary>
    /// Plays a Potion pop on the Pot
    /// </summary>
    public void PlayRandomPop()
    {
        PlayRandomFromGroup(ref bubblePops);
    }
    /// <summary>
    /// Plays a Random clip from an Array
    /// </summary>
    void PlayRandomFromGroup(ref AudioClip[] iGroup)
    {
        if (Muted)
        {
            return;
        }
        AudioSource tSource= GetSource();
        // The group must not be empty: Random.Range(0, 0) gives 0 and indexing an empty array
        // throws.
        StartCoroutine(PlayClipOnSource(tSource, iGroup[UnityEngine.Random.Range(0, iGroup.Length)]));
    }
    /// <summary>
    /// Plays an specified Clip from an Array
    /// </summary>
    void PlayIDFromGroup(ref AudioClip[] iGroup,int ID)
    {
        // Out-of-range IDs from the top fall back to the first clip; negative IDs are not caught.
        if(ID >= iGroup.Length)
        {
            ID = 0;
        }
        if (Muted)
        {
            return;
        }
        AudioSource tSource = GetSource();
        StartCoroutine(PlayClipOnSource(tSource, iGroup[ID]));
    }





    /// <summary>
    /// Plays random page clip
    /// </summary>
    public void PlayRandomPage()
    {
        PlayRandomFromGroup(ref pageClips);
    }

    /// <summary>
    /// Plays a Random Tap
    /// </summary>
    public void PlayRandomTap()
    {
        PlayRandomFromGroup(ref playRandomTap);
    }
    
    /// <summary>
    /// Plays an specified tap from an Array
    /// </summary>
    public void PlayTap(int ID)
    {
        PlayIDFromGroup(ref playRandomTap, ID);
    }

    /// <summary>
    /// Plays an specified laugh from an Array
    /// </summary>
    public void PlayLaugh(int ID)
    {
        PlayIDFromGroup(ref giggleClips, ID);
    }

}
