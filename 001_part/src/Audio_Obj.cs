using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class Audio_Obj : MonoBehaviour {
    
    public string textFieldString1 = "";
    public string baseUrl = "file:///mnt/sdcard/";
    public bool loops;
    
    public virtual void Start ()  {
        // The file name is appended directly, so baseUrl must end with a slash.
        WWW www = new WWW(baseUrl + textFieldString1);
        audio.clip = www.audioClip;
        
    }
    
    public virtual void Update ()  {
        // Playback restarts whenever the loaded clip stops, even when loops is false.
        if (!audio.isPlaying && audio.clip.isReadyToPlay)
                {
                    audio.Play();
                }
        if (loops)
            {
                transform.gameObject.audio.loop = true;
            }
    }
}
