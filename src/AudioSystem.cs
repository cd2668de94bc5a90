using UnityEngine;

public class AudioSystem : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        // Seeds Audio to 0 only on first run, keeping later saved choices.
        if (PlayerPrefs.HasKey("Audio") == false)
        {
            PlayerPrefs.SetInt("Audio", 0);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
