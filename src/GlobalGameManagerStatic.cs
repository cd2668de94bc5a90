/*
 * Keeps one manager alive across scene loads; the first instance to wake resets the stored match
 * values in PlayerPrefs, such as ball counts, lines, level, score, progress and the playing flag.
 */
using UnityEngine;

public class GlobalGameManagerStatic : MonoBehaviour
{
    public static GlobalGameManagerStatic Instance { get { return _instance; } }
    static GlobalGameManagerStatic _instance = null;

    private void Awake()
    {
        // A copy from a reloaded scene destroys itself here, before the reset, so stored values
        // stay untouched.
        if (_instance != null && _instance != this)
        {
            Destroy(gameObject);
            return;
        }
        _instance = this;

        PlayerPrefs.SetInt("playerBalls", 8);
        PlayerPrefs.SetInt("opponentBalls", 8);
        PlayerPrefs.SetInt("playerLine", 1);
        PlayerPrefs.SetInt("opponentLine", 1);
        PlayerPrefs.SetInt("level", 1);
        PlayerPrefs.SetInt("score", 0);
        PlayerPrefs.SetInt("progress", 0);
        PlayerPrefs.SetInt("wasPlaying", 0);

        DontDestroyOnLoad(gameObject);
    }
}
