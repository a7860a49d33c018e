/*
 * Shows a rewarded video ad when one is ready, and otherwise starts the game at once. Starting the
 * game lets the Player-tagged controller move and plays the Background-tagged audio.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsManager : MonoBehaviour
{
    public void ShowRewardedAd()
    {
        // When no ad is ready, the game starts without it.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var player = GameObject.FindGameObjectWithTag("Player");
            player.GetComponent<Transform>().position += new Vector3(1.0f, 0.0f, 0.0f);
            // StartGame is deferred to the ad's result callback, so the player stays still while
            // the ad plays.
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            StartGame();
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                StartGame();
                break;
            // The menu is already gone, so every result starts the game.
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                StartGame();
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                StartGame();
                break;
        }
    }

    private void StartGame()
    {
        // Objects tagged Player and Background must already exist in the loaded scenes.
        GameObject.FindWithTag("Player").GetComponent<PlayerController>().SetMovableTrue();
        GameObject.FindWithTag("Background").GetComponent<AudioSource>().Play();
    }
}
