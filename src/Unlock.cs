/*
 * Controls a song-unlock prompt. Setup shows or hides the prompt and remembers the song. OnYes
 * hides it, asks AdManager for a reward video and stores the song in GameController.SONG_NAME.
 */
using UnityEngine;

public class Unlock : MonoBehaviour
{
    public static Unlock Instance;
    private string songName;
    private void Awake()
    {
        // Each Awake overwrites Instance, so the last prompt to wake is the one reached.
        Instance = this;
    }
    // Use this for initialization
    void Start()
    {
        Setup(false, songName);
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void Setup(bool isShow, string song)
    {
        gameObject.SetActive(isShow);
        songName = song;
    }
    public void OnYes()
    {
        Setup(false, songName);
        AdManager.Instance.ShowRewardVideo();
        GameController.SONG_NAME = songName;
    }
    public void OnClose()
    {
        Setup(false, songName);
    }
    public void OnNo()
    {
        gameObject.SetActive(false);
    }
}
