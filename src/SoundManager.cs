/*
 * Plays background music and pooled sound effects through one scene-wide instance, and saves the
 * music and effect switches in PlayerPrefs as 1 or 0. Awake publishes the instance and reads the
 * saved switches, and Start records the pool name that effect methods spawn from. Music plays
 * through a coroutine that spawns one shared AudioSource on first use and loads the clip from an
 * asset bundle named "Sound_" plus the track name, releasing the previous bundle first. Each
 * effect is spawned, given a rising pitch if it is an eat sound, tracked in a list, and watched by
 * a coroutine that despawns it once it stops and then calls an optional callback.
 */
using PathologicalGames;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using dradevan.framework;
using dradevan.Tools;

public class SoundManager : MonoBehaviour
{
    /// <summary>
    /// PlayerPrefs keys for the music and effect switches; the stored values are 1 for on and 0 for
    /// off.
    /// </summary>
    private const string strKeySoundBack = "SoundBack";
    private const string strKeySoundEffect = "SoundEffect";

    /// <summary>
    /// Awake sets this to the last awakened SoundManager; static methods that do not check it need
    /// a live instance.
    /// </summary>
    private static SoundManager ins;

    public static SoundManager instance
    {
        get
        {
            return ins;
        }
    }

    private SpawnPool pool;

    private void Awake()
    {
        ins = this;
        int isSoundOnIntValue;
        // A missing key keeps the static default of true, so both switches start on for a new
        // player; any saved value other than 1 reads as off.
        if (PlayerPrefs.HasKey(strKeySoundBack))
        {
            isSoundOnIntValue = PlayerPrefs.GetInt(strKeySoundBack);
            isSoundOn = isSoundOnIntValue == 1;
        }
        if (PlayerPrefs.HasKey(strKeySoundEffect))
        {
            isSoundOnIntValue = PlayerPrefs.GetInt(strKeySoundEffect);
            isSoundEffectOn = isSoundOnIntValue == 1;
        }
    }

    private string strPoolName = string.Empty;

    private void Start()
    {
        // The pool name is the enum member's name; until Start runs, strPoolName is empty.
        strPoolName = Enum_PoolName.Sound.ToString();
        pool = PoolManager.Pools[strPoolName];
    }


    private void OnDestroy()
    {
        // Unloads assets that nothing references any more once the manager is destroyed.
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Static, so the switch can be read before any instance exists; the setter writes it to
    /// PlayerPrefs at once.
    /// </summary>
    private static bool isSoundOn = true;
    /// <summary>
    /// 背景声音开关
    /// </summary>
    public static bool soundOn
    {
        get
        {
            return isSoundOn;
        }
        set
        {
            isSoundOn = value;
            PlayerPrefs.SetInt(strKeySoundBack, (isSoundOn ? 1 : 0));
            PlayerPrefs.Save();
            // Turning music off stops the track and releases its bundle; turning it on restarts
            // nothing, so a later PlaySoundBack call is needed.
            if (!isSoundOn)
            {
                if (instance != null)
                    instance.ClearBackClip();
            }
        }
    }

    /// <summary>
    /// The overloads differ in their defaults: this one takes both flags, the two-argument form
    /// never forces a replay, and the one-argument form loops without replay and is the only one
    /// that checks for a missing instance.
    /// </summary>
    public static void PlaySoundBack(Enum_SoundBack back, bool isLoop, bool isReplay)
    {
        if (soundOn)
        {
            PlayBackMusic(back, isLoop, isReplay);
        }
    }

    public static void PlaySoundBack(Enum_SoundBack back, bool isLoop)
    {
        if (soundOn)
        {
            PlayBackMusic(back, isLoop, false);
        }
    }

    public static void PlaySoundBack(Enum_SoundBack back)
    {
        if (instance == null)
        {
            return;
        }

        if (soundOn)
        {
            PlayBackMusic(back, true, false);
        }
    }

    private string strCurrentBack = string.Empty;
    private AudioSource audioBack;
    /// <summary>
    /// Trace: back "Menu" gives the bundle key "Sound_Menu"; if that key is the current one, the
    /// source is playing and isReplay is false, the coroutine ends so the track is not restarted.
    /// </summary>
    private IEnumerator PlayBackMusic(string back, bool isLoop, bool isReplay, float volume = 1f)
    {
        if (strCurrentBack.Equals("Sound_" + back) && (audioBack != null) && audioBack.isPlaying && !isReplay)
        {
            yield break;
        }
        // The first call spawns "Back_Music" under this transform from the shared sound pool;
        // later calls reuse its AudioSource.
        if (audioBack == null)
        {
            Transform trans = ObjectManager.LoadPrefab(AppTools.strPoolName_SoundShared, "Back_Music", transform);
            yield return trans;
            if (trans != null)
            {
                audioBack = trans.GetComponent<AudioSource>();
            }
        }

        if (audioBack != null)
        {
            audioBack.volume = volume;
            audioBack.loop = isLoop;
            // The old track is stopped and its bundle released before strCurrentBack is
            // overwritten, because ReleaseRes is keyed by that name.
            ClearBackClip();
            yield return new WaitForEndOfFrame();
            StringBuilder sb = new StringBuilder();
            sb.Append("Sound_");
            sb.Append(back);
            strCurrentBack = sb.ToString();
            // The bundle is loaded synchronously and registered with AddRes, so a later
            // ClearBackClip can release it by the same key.
            AssetBundle bundle = Manager_Memory.instance.LoadOrGetAssetsImmediately(strCurrentBack);
            if (bundle != null)
            {
                Manager_Memory.instance.AddRes(bundle, strCurrentBack);
                // Only a main asset that is an AudioClip gets played; otherwise the source stays
                // silent while strCurrentBack still names the new track.
                AudioClip clip = bundle.mainAsset as AudioClip;
                yield return clip;
                if (clip != null)
                {
                    audioBack.clip = clip;
                    audioBack.Play();
                }
            }
        }
    }

    private static void PlayBackMusic(Enum_SoundBack back, bool isLoop, bool isReplay)
    {
        // Starts the coroutine on the instance with the enum member's name as the track name and a
        // volume of 1.
        instance.StartCoroutine(instance.PlayBackMusic(back.ToString(), isLoop, isReplay));
    }

    /// <summary>
    /// Stops the music and releases the bundle under strCurrentBack; the name is kept, but because
    /// the source is no longer playing, a request for the same track loads it again.
    /// </summary>
    public void ClearBackClip()
    {
        if (audioBack != null)
        {
            if (audioBack.isPlaying)
            {
                audioBack.Stop();
            }
            if (!string.IsNullOrEmpty(strCurrentBack))
            {
                Manager_Memory.instance.ReleaseRes(strCurrentBack, true);
            }
        }
    }

    /// <summary>
    /// Unlike soundOn, turning this off leaves effects that are already playing running to their
    /// end.
    /// </summary>
    private static bool isSoundEffectOn = true;
    /// <summary>
    /// 音效开关
    /// </summary>
    public static bool soundEffect
    {
        get
        {
            return isSoundEffectOn;
        }
        set
        {
            isSoundEffectOn = value;
            PlayerPrefs.SetInt(strKeySoundEffect, (isSoundEffectOn ? 1 : 0));
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Sources still watched by ListForAudioStop; PauseSoundEffect and ResumeSoundEffect loop over
    /// this list.
    /// </summary>
    private List<AudioSource> listSoundEffect = new List<AudioSource>();
    /// <summary>
    /// 播放音效
    /// </summary>
    public static AudioSource PlayerSoundEffect(Enum_SoundEffect effect, float delay)
    {
        // With a nonzero delay the watcher calls Play after waiting; with zero, nothing here calls
        // Play, so a source that is not already playing when spawned is despawned after one frame.
        if (!soundEffect)
        {
            return null;
        }

        Transform tran = ObjectManager.LoadPrefab(instance.strPoolName, effect.ToString());
        if (tran != null)
        {
            AudioSource source = tran.GetComponent<AudioSource>();
            if (source != null)
            {
                CheckSoundType(effect, source);
                instance.listSoundEffect.Add(source);
                instance.StartCoroutine(instance.ListForAudioStop(source, null, delay, instance.strPoolName));
            }
            // A spawned prefab without an AudioSource returns null and is neither tracked nor
            // despawned here.
            return source;
        }
        return null;
    }

    public static AudioSource PlayerSoundEffect(Enum_SoundEffect effect)
    {
        if (!soundEffect)
        {
            return null;
        }
        if (instance == null)
        {
            return null;
        }

        Transform tran = ObjectManager.LoadPrefab(instance.strPoolName, effect.ToString());
        if (tran != null)
        {
            AudioSource source = tran.GetComponent<AudioSource>();
            if (source != null)
            {
                CheckSoundType(effect, source);
                instance.listSoundEffect.Add(source);
                instance.StartCoroutine(instance.ListForAudioStop(source, null, 0, instance.strPoolName));
            }
            return source;
        }
        return null;
    }

    /// <summary>
    /// Spawns from the given pool and despawns back into that same pool.
    /// </summary>
    public static AudioSource PlayerSoundEffect(string poolName, Enum_SoundEffect effect)
    {
        if (!soundEffect)
        {
            return null;
        }

        Transform tran = ObjectManager.LoadPrefab(poolName, effect.ToString());
        if (tran != null)
        {
            AudioSource source = tran.GetComponent<AudioSource>();
            if (source != null)
            {
                CheckSoundType(effect, source);
                instance.listSoundEffect.Add(source);
                instance.StartCoroutine(instance.ListForAudioStop(source, null, 0, poolName));
            }
            return source;
        }
        return null;
    }

    /// <summary>
    /// Called once, after a watched effect has finished and been despawned.
    /// </summary>
    public delegate void SoundEffectOver();
    public static AudioSource PlayerSoundEffect(Enum_SoundEffect effect, SoundEffectOver deleEvent)
    {
        if (!soundEffect)
        {
            return null;
        }

        Transform tran = ObjectManager.LoadPrefab(instance.strPoolName, effect.ToString());
        if (tran != null)
        {
            AudioSource source = tran.GetComponent<AudioSource>();
            if (source != null)
            {
                CheckSoundType(effect, source);
                instance.listSoundEffect.Add(source);
                instance.StartCoroutine(instance.ListForAudioStop(source, deleEvent, 0, instance.strPoolName));
            }
            return source;
        }
        return null;
    }

    private IEnumerator ListForAudioStop(AudioSource src, SoundEffectOver deleEvent, float delay, string poolName)
    {
        // Any nonzero delay, negative ones included, takes the wait-then-Play branch; zero waits
        // one frame so a source started on spawn reports isPlaying.
        if (delay != 0f)
        {
            yield return new WaitForSeconds(delay);
            src.Play();
        }
        else
        {
            yield return null;
        }
        // A global pause keeps the effect alive even after it stops, so effects are not despawned
        // while the game is paused.
        while ((src != null && src.isPlaying) || GodBLL.isPauseGlobal)
        {
            yield return null;
        }
        // The source leaves the list before it is despawned, so the pause and resume loops stop
        // reaching it.
        instance.listSoundEffect.Remove(src);

        if (src != null)
        {
            ObjectManager.Destroy(poolName, src.transform, transform);
        }

        if (deleEvent != null)
        {
            deleEvent();
        }
    }

    /// <summary>
    /// 背景音量衰减一倍
    /// </summary>
    public static void SubSoundBackVolume()
    {
        // Halves the volume, for example 1 to 0.5; AddSoundBackVolume doubles it back, but
        // AudioSource volume is clamped to 0..1, so doubling 1 stays at 1.
        if (instance.audioBack != null)
        {
            instance.audioBack.volume = instance.audioBack.volume / 2;
        }
    }

    /// <summary>
    /// 背景音量增加一倍
    /// </summary>
    public static void AddSoundBackVolume()
    {
        if (instance.audioBack != null)
        {
            instance.audioBack.volume = instance.audioBack.volume * 2;
        }
    }

    public static void PauseSoundBack()
    {
        if (instance.audioBack != null)
        {
            instance.audioBack.Pause();
        }
    }

    public static void ResumeSoundBack()
    {
        if (instance.audioBack != null)
        {
            instance.audioBack.Play();
        }
    }

    public static void PauseSoundEffect()
    {
        // The count is read once, and every listed source is expected to still exist.
        int num = instance.listSoundEffect.Count;
        for (int i = 0; i < num; i++)
        {
            instance.listSoundEffect[i].Pause();
        }
    }

    public static void ResumeSoundEffect()
    {
        int num = instance.listSoundEffect.Count;
        for (int i = 0; i < num; i++)
        {
            instance.listSoundEffect[i].Play();
        }
    }

    #region 声音类型相关
    /// <summary>
    /// Pitch ramp: each eat sound within the window of the previous one plays higher. Trace: three
    /// coin sounds within 1 second play at pitch 1, 1.1 and 1.2, and after 1 second with no coin
    /// sound the timer resets the pitch to 1.
    /// </summary>
    public float fEnergySoundLastTime = 1f;//吃能量声音延迟音调加高计时
    int iEnergyCounterKey = -1;
    float fEnergyPitch = 1f;
    public float fEnergyPitchDelta = 0.1f;
    public float fCoinSoundLastTime = 1f;//吃金币声音延迟音调加高计时
    int iCoinCounterKey = -1;
    float fCoinPitch = 1f;
    public float fCoinPitchDelta = 0.1f;

    private void StartEnergyCounter()
    {
        // -1 means no timer is running; otherwise the existing timer is rearmed, so the reset
        // window restarts from the latest sound.
        if (iEnergyCounterKey == -1)
        {
            iEnergyCounterKey = TimeCounter.AddTimeData(fEnergySoundLastTime, CounterTimeOut_Energy);
        }
        else
        {
            TimeCounter.SetTimeData(iEnergyCounterKey, fEnergySoundLastTime, CounterTimeOut_Energy);
        }
    }

    private void StartCoinCounter()
    {
        if (iCoinCounterKey == -1)
        {
            iCoinCounterKey = TimeCounter.AddTimeData(fCoinSoundLastTime, CounterTimeOut_Coin);
        }
        else
        {
            TimeCounter.SetTimeData(iCoinCounterKey, fCoinSoundLastTime, CounterTimeOut_Coin);
        }
    }

    private static void CheckSoundType(string type, AudioSource source)
    {
        if (instance == null)
        {
            return;
        }
        // Matches on the name, so the enum and string play paths share the ramp; any other name
        // leaves the pitch as spawned.
        switch (type)
        {
            case "Game_EatEnergy":
                // The pitch is set before the increment, so the first sound in a run plays at 1.
                source.pitch = instance.fEnergyPitch;
                instance.fEnergyPitch += instance.fEnergyPitchDelta;
                instance.StartEnergyCounter();
                break;

            case "Game_EatCoin":
                source.pitch = instance.fCoinPitch;
                instance.fCoinPitch += instance.fCoinPitchDelta;
                instance.StartCoinCounter();
                break;
        }
    }

    private static void CheckSoundType(Enum_SoundEffect type, AudioSource source)
    {
        CheckSoundType(type.ToString(), source);
    }

    private void CounterTimeOut_Energy(List<object> list)
    {
        // Clearing the key makes the next eat sound add a new timer instead of rearming one.
        iEnergyCounterKey = -1;
        fEnergyPitch = 1;
    }

    private void CounterTimeOut_Coin(List<object> list)
    {
        iCoinCounterKey = -1;
        fCoinPitch = 1;
    }

    public void ResetSoundPitch()
    {
        // Only the pitches are reset; a running timer still fires later and clears its key.
        fEnergyPitch = 1f;
        fCoinPitch = 1f;
    }
    #endregion

    /// <summary>
    /// 播放BGM，可设置音量
    /// </summary>
    public static void PlaySoundBack_Evbelio(string back, bool isLoop = true, bool isForceReplay = false, float volume = 1f)
    {
        // Takes a raw track name and a volume; unlike the one-argument PlaySoundBack, it does not
        // check for a missing instance.
        if (soundOn)
        {
            instance.StartCoroutine(instance.PlayBackMusic(back, isLoop, isForceReplay, volume));
        }
    }

    /// <summary>
    /// 可设置池名字和延迟
    /// </summary>
    public static AudioSource PlaySoundEffect_Evbelio(string effectName, SoundEffectOver deleEvent = null, string poolName = null, float delay = 0f)
    {
        if (!soundEffect)
        {
            return null;
        }

        if (string.IsNullOrEmpty(poolName))
        {
            // A null or empty pool name falls back to the manager's own effect pool.
            poolName = instance.strPoolName;
        }

        Transform tran = ObjectManager.LoadPrefab(poolName, effectName);
        if (tran != null)
        {
            AudioSource source = tran.GetComponent<AudioSource>();
            if (source != null)
            {
                // The raw name reaches the pitch ramp, so "Game_EatEnergy" and "Game_EatCoin" ramp
                // here too.
                CheckSoundType(effectName, source);
                instance.listSoundEffect.Add(source);
                instance.StartCoroutine(instance.ListForAudioStop(source, deleEvent, delay, poolName));
            }
            return source;
        }
        return null;
    }
}
