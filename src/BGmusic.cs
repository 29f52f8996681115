using UnityEngine;

public class BGmusic : MonoBehaviour {

    private AudioSource _audioSource;

    /// <summary>
    /// Kept alive across scene loads so the music keeps playing.
    /// </summary>
    private void Awake() {
        DontDestroyOnLoad(transform.gameObject);
        _audioSource = GetComponent<AudioSource>();
    }

    /// <summary>
    /// Skipping when already playing keeps the track from restarting.
    /// </summary>
    public void PlayMusic() {
        if (_audioSource.isPlaying) return; // preveri če istočasno predvaja zvok
        _audioSource.Play(); // predvaja glasbo
    }

    public void StopMusic() {
        _audioSource.Stop(); // ustavi glasbo
    }
}
