using UnityEngine;
using UnityEngine.SceneManagement;

public class FirstSceneLoader : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Both scenes load additively, so the track stays loaded behind the menu.
        SceneManager.LoadScene("sceneRaceTrackLake", LoadSceneMode.Additive);
        SceneManager.LoadScene("sceneMenu", LoadSceneMode.Additive);
    }
}
