using UnityEngine;

public class GameController : MonoBehaviour
{
    // The song that the unlock panel hands on to the game.
    public static string SONG_NAME;
}
