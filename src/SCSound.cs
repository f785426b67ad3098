/*
 * Sound front end that loads clips from Resources under a settable path prefix. It plays them in
 * three ways: one-shots that clean themselves up, looping sounds tied to a given GameObject, and
 * 16 numbered looping channels. Each channel's AudioSource object is created on first use and then
 * reused. Background music calls are forwarded to the BackGroundMusicScript singleton. Channel
 * calls go through getChannelAudio, which sends out-of-range indices to the last channel, while
 * IsPlaying and CheckChannelState reject such indices.
 */
using UnityEngine;
public class SCSound
{
    const int maxChannel = 16;
    private static SCSound _single;
    public SCSound()
    {
    }
    /// <summary>
    /// Channel objects, null until first touched through getChannelAudio.
    /// </summary>
    private GameObject[] channelList = new GameObject[maxChannel];
    public static SCSound getSingleton()
    {
        return Single;
    }
    public static SCSound Single
    {
        get{
            if (_single == null)
            {
                _single = new SCSound();
                _single.InitScriptData();
            }
            return _single;
        }
    }
    /// <summary>
    /// By default this passes false, so the clip plays at the world origin via PlayClipAtPoint;
    /// true uses a self-destroying object instead.
    /// </summary>
    public void Play(string file, bool _bool =false)
    {
        PlaySound(file, _bool);
    }

    /// <summary>
    /// When mismyslef is true, the clip loops on the given object's own AudioSource, which is added
    /// if absent and whose clip is replaced. Otherwise, each call adds a new looping child object,
    /// which is never destroyed here.
    /// </summary>
    public void Play(string file,GameObject gameobject,bool mismyslef = false)
    {
        PlaySound(file, gameobject, mismyslef);
    }

    public void Play(string file,int channel)
    {
        PlaySound(file, channel);
    }
    public bool IsPlaying(int x)
    {
        if (x < 0 || x >= maxChannel)
        {
            return false;
        }
        if(channelList[x] == null)
        {
            return false;
        }
        return channelList[x].audio.isPlaying;
    }

    public void Stop(int channel)
    {
        // Out-of-range or never-used channels are skipped here, unlike Pause, which maps them to
        // channel 15.
        if (IsPlaying(channel))
        {
            StopSound(channel);
        }
    }

    public void Pause(int channel)
    {
        PauseSound(channel);
    }

    public void Resume(int channel)
    {
        ResumeSound(channel);
    }
    public void StopAll()
    {
        for(int i = 0; i < getChannelLength(); i++)
        {
            Stop(i);
        }
    }
    public void PauseAll()
    {
        for (int i = 0; i < getChannelLength(); i++)
        {
            Pause(i);
        }
    }
    public void ResumeAll()
    {
        // ResumeSound is called for every index, so any channel object not yet made is created.
        for (int i = 0; i < getChannelLength(); i++)
        {
            ResumeSound(i);
        }
    }
    public void Play()
    {
    }
    //设置和获得当前音量
    public static float GetChannelVolume(int x)
    {
        // Goes through Single, so the singleton and the channel object are created if needed; an
        // out-of-range x reads channel 15.
        return Single.getChannelAudio(x).volume;
    }
    public static void SetChannelVolume(int x,float volume)
    {
        Single.getChannelAudio(x).volume = volume; 
    }
    //背景音乐
    public void PlayBackgroundMusic(string file,float v = 1)
    {
        AudioClip a = getSoundClip(file);
        // A clip that is not found leaves the current music untouched.
        if (a == null)
            return;
        BackGroundMusicScript.getBackGroundMusicScript().PlayMusic(a, v);
    }
    public void PauseBackgroundMusic()
    {
        BackGroundMusicScript.getBackGroundMusicScript().pauseBackgroundMusic();
    }
    public void ResumeBackgroundMusic()
    {
        BackGroundMusicScript.getBackGroundMusicScript().resumeBackgroundMusic();
    }
    public void StopBackgroundMusic()
    {
        BackGroundMusicScript.getBackGroundMusicScript().stopBackgroundMusic();
    }
    public bool IsBackgroundMusicPlaying()
    {
        return BackGroundMusicScript.getBackGroundMusicScript().isBackgroundMusicPlaying();
    }
    public float GetBackgroundMusicVolume()
    {
        return BackGroundMusicScript.getBackGroundMusicScript().getBackgroundMusicVolume();
    }
    public void SetBackgroundMusicVolume(float volume)
    {
        BackGroundMusicScript.getBackGroundMusicScript().setBackgroundMusicVolume(volume);
    }
    private void InitScriptData()
    {

    }
    /// <summary>
    /// Prefix for Resources.Load paths; outside code can set it but not read it.
    /// </summary>
    private static string mDefaultPath = "sound/";
    static public string defaultPath
    {
        private get
        {
            return mDefaultPath;
        }
        set
        {
            mDefaultPath = value;
        }
    }


    private float PlaySound(string file,bool _bool = true)
    {
        AudioClip audioClip = getSoundClip(file);
        if (audioClip != null)
        {
            if (!_bool)
            {
                // Returns 0 here rather than the clip length.
                AudioSource.PlayClipAtPoint(audioClip, Vector3.zero);
                return 0.0f;
            }
            GameObject o = NewSoundObject();
            // Kept across scene loads and destroyed one second after the clip ends, for example
            // 3.5 seconds for a 2.5 second clip.
            GameObject.DontDestroyOnLoad(o);
            o.audio.PlayOneShot(audioClip);
            
            GameObject.Destroy(o, audioClip.length+1);
            return audioClip.length;
        }
        if (Debug.isDebugBuild)
        {
            Debug.Log(file + " no found");
        }
        return 0.0f;
    }
    private float PlaySound(string file,GameObject gameobject,bool mismyself)
    {
        AudioClip clip = getSoundClip(file);
        if (clip != null)
        {
            GameObject o;
            if (!mismyself)
            {
                o = NewSoundObject();
                o.transform.parent = gameobject.transform;
            }
            else
            {
                if (!gameobject.audio)
                {
                    gameobject.AddComponent<AudioSource>();
                }
                o = gameobject;
            }
            AudioSource audio = o.audio;
            // Looping is forced on, so the returned length covers one pass only.
            audio.loop = true;
            audio.clip = clip;
            audio.Play();
            return clip.length;
        }
        return 0.0f;
    }
    private float PlaySound(string file,int channel)
    {
        AudioClip clip = getSoundClip(file);
        if (clip != null)
        {
            // For an out-of-range channel, StopSound stops channel 15 while CheckChannelState
            // plays nothing.
            StopSound(channel);
            CheckChannelState(clip, channel,true);
            // Returns 0 whether or not the clip was found.
            return 0.0f;
        }
        return 0.0f;
    }
    private float PlaySound(int x)
    {
        getChannelAudio(x).Play();
        return 0.0f;
    }
    private float StopSound(int x)
    {
            getChannelAudio(x).Stop();

        return 0.0f;
    }
    private void PauseSound(int x)
    {
        getChannelAudio(x).Pause();
    }
    private void ResumeSound(int x)
    {
        PlaySound(x);
    }
    private AudioSource getChannelAudio(int x)
    {
        // Example: -1 or 16 both become 15.
        if (x < 0 || x >= maxChannel)
        {
            x = maxChannel - 1;
        }
        if (channelList[x] == null)
        {
            channelList[x] = NewSoundObject();
        }
        return channelList[x].audio;
    }
    private static int getChannelLength()
    {
        return SCSound.maxChannel;
    }
    private void CheckChannelState(AudioClip clip, int x, bool loop = true)
    {
        if (x < 0 || x >= maxChannel)
        {
            return;
        }
        AudioSource audio = getChannelAudio(x);
        audio.clip = clip;
        audio.loop = loop;
        audio.Play();
    }

    private GameObject NewSoundObject()
    {
        // The new object sits unparented at the origin and is not kept across scene loads; callers
        // decide that.
        GameObject gameobj = new GameObject("channel");
        gameobj.AddComponent<AudioSource>();
        return gameobj;
    }
    private AudioClip getSoundClip(string str)
    {
        // Example: "hit" with the default prefix loads "sound/hit"; the as-cast yields null when
        // nothing is found.
        string m_PathUrl = defaultPath + str;
        AudioClip m_Clip = Resources.Load(m_PathUrl, typeof(AudioClip)) as AudioClip;
        return m_Clip;
    }
}
