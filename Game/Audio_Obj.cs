/*
 * Loads an audio clip from a URL made of baseUrl plus the file name in textFieldString1, then
 * plays it on this object's AudioSource once it is ready, looping if loops is set.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class Audio_Obj : MonoBehaviour {
    
    public string textFieldString1 = "";
    public string baseUrl = "file:///mnt/sdcard/";
    public bool loops;
    /// <summary>
    /// Keeps Update from starting the clip again after its first play ends.
    /// </summary>
    private bool played;
    
    public virtual void Start ()  {
        // Start does not wait for the request; the clip is taken from the WWW at once, and Update
        // checks isReadyToPlay before playing.
        WWW www = new WWW(baseUrl + textFieldString1);
        audio.clip = www.audioClip;
        
    }
    
    public virtual void Update ()  {
        // Playback starts once the loaded clip is ready; it repeats only when loops is set.
        if (!played && !audio.isPlaying && audio.clip.isReadyToPlay)
                {
                    audio.Play();
                    played = true;
                }
        if (loops)
            {
                transform.gameObject.audio.loop = true;
            }
    }
}
