/*
 * Plays looping background music on one persistent GameObject and switches tracks with a fade.
 * getBackGroundMusicScript lazily creates that object with a looping AudioSource and keeps it
 * across scene loads. PlayMusic only records the new clip and target volume and starts the
 * fade-out phase. Update then does the work over later frames: it lowers the volume for half a
 * second, swaps in and plays the new clip, then raises it again. The other public methods act
 * directly on the AudioSource, so a volume set during a fade is overwritten on the next frame.
 */
using UnityEngine;

public class BackGroundMusicScript : MonoBehaviour
{
    private static BackGroundMusicScript _backGroundMusicScript = null;
    private AudioClip _clip;
    /// <summary>
    /// Loud end of both fade phases, set by PlayMusic before the fade-out starts.
    /// </summary>
    private float _Volume = 1;
    /// <summary>
    /// Length in seconds of each fade phase.
    /// </summary>
    private const float graduallyTime = 0.5f;

    private MusicProcess _musicType;

    /// <summary>
    /// Seconds elapsed in the current fade phase, summed from Time.deltaTime.
    /// </summary>
    private float frame;

    private enum MusicProcess
    {
        None,
        VoiceDown,
        VoiceUp,
        MAX
    }
    public void PlayMusic(AudioClip clip,float maxVolume = 1)
    {
        _clip = clip;
        _musicType = MusicProcess.VoiceDown;
        frame = 0;
        _Volume = maxVolume;
    }
    public void setBackgroundMusicVolume(float volume)
    {
        audio.volume = volume;
    }
    public float getBackgroundMusicVolume()
    {
        return audio.volume;
    }
    public void pauseBackgroundMusic()
    {
        audio.Pause();
    }
    public void resumeBackgroundMusic()
    {
        audio.Play();
    }
    public bool isBackgroundMusicPlaying()
    {
        return audio.isPlaying;
    }
    public void stopBackgroundMusic()
    {
        audio.Stop();
    }

    void Update()
    {
        if (_musicType == MusicProcess.VoiceDown)
        {
            // Example: at frame 0.25 the lerp factor is 0.5, so the volume is half of _Volume;
            // past 0.5 seconds the factor stays at 1.
            audio.volume = Mathf.Lerp(_Volume, 0, frame > graduallyTime ? 1 : frame / graduallyTime);
            if (frame >= graduallyTime)
            {
                _musicType = MusicProcess.VoiceUp;
                frame = 0;
                // The clip is swapped only once the old one is silent.
                audio.clip = _clip;
                audio.Play();
                // Returning before the increment lets the fade-in start from exactly zero.
                return;
            }
            frame += Time.deltaTime;
        }
        else if (_musicType == MusicProcess.VoiceUp)
        {
            audio.volume = Mathf.Lerp(0, _Volume, frame > graduallyTime ? 1 : frame / graduallyTime);
            if (frame >= graduallyTime)
            {
                _musicType = MusicProcess.None;
                frame = 0;
                return;
            }
            frame += Time.deltaTime;
        }
    }

    public static BackGroundMusicScript getBackGroundMusicScript()
    {
        if (_backGroundMusicScript == null)
        {
            GameObject obj = new GameObject("BackGroundMusicObject");
            if (obj.audio == null)
            {
                obj.AddComponent<AudioSource>();
            }
            obj.audio.loop = true;
            _backGroundMusicScript = obj.AddComponent<BackGroundMusicScript>();
            GameObject.DontDestroyOnLoad(obj);
        }
        return _backGroundMusicScript;
    }
}
