using UnityEngine;

/// <summary>
/// Holds the scene's background music, the AudioSource on this object, and plays one-shot clips.
/// </summary>
public class PlaySound : MonoBehaviour
{
    static AudioSource bgMusic;

    void Start()
    {
        bgMusic = GetComponent<AudioSource>();
    }

    /// <summary>Plays the music on when MyAudioSettings.background is 1 and pauses it when 0.</summary>
    public static void BgMusicCheck()
    {
        if (MyAudioSettings.background == 1)
            bgMusic.UnPause();
        else
            bgMusic.Pause();
    }

    public static void PauseBgMusic()
    {
        bgMusic.Pause();
    }

    public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
    {
        AudioSource.PlayClipAtPoint(clip, position, volume);
    }
}
