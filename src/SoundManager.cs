/*
 * Singleton that plays background music on one source and button clicks as one-shots on another;
 * Start begins the normal track.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;

    public AudioSource bgmSource;
    public AudioSource effectSource;

    public AudioClip bgm;
    public AudioClip bgmDark;
    public AudioClip buttonSound;

    void Awake()
    {
        if (instance == null)
        { instance = this; }
    }

    void Start()
    {
        Bgm();
    }

    public void Bgm()
    {
        PlayBgm(bgm);
    }

    public void BgmDark()
    {
        PlayBgm(bgmDark);
    }

    void PlayBgm(AudioClip clip)
    {
        // Restarts only when switching tracks or when the source has stopped, so a repeated call
        // for the playing track does not rewind it.
        if (bgmSource.clip != clip || !bgmSource.isPlaying)
        {
            bgmSource.clip = clip;
            bgmSource.Play();
        }
    }

    public void UIButtonSound()
    {
        effectSource.PlayOneShot(buttonSound);
    }
}
