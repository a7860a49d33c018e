/*
 * Starts a game from the menu: asks the UnityAdsManager on the AD-tagged object for a rewarded ad,
 * unloads sceneMenu, then additively loads sceneCarboard.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Button : MonoBehaviour
{

    private GameObject m_objAD;

    // Start is called before the first frame update
    void Start()
    {
        m_objAD = GameObject.FindWithTag("AD");
    }

    public void BeginGame()
    {
        m_objAD.GetComponent<UnityAdsManager>().ShowRewardedAd();
        SceneManager.UnloadScene("sceneMenu");
        SceneManager.LoadScene("sceneCarboard", LoadSceneMode.Additive);

    }
}
