/*
 * Starts the Facebook SDK and keeps this component disabled until the SDK calls SetInit. While the
 * SDK reports the game as hidden, Time.timeScale is 0, pausing scaled time until the game is shown
 * again.
 */
using Facebook;
using UnityEngine;

public class Facebook_Menu : MonoBehaviour
{
    private void Start()
    {
        base.enabled = false;
        FB.Init(new InitDelegate(this.SetInit), new HideUnityDelegate(this.OnHideUnity), null);
    }

    private void Update()
    {
    }

    public void SetInit()
    {
        FbDebug.Log("SetInit");
        base.enabled = true;
        if (FB.IsLoggedIn)
        {
            FbDebug.Log("Already logged in");
        }
    }

    public void OnHideUnity(bool isGameShown)
    {
        FbDebug.Log("OnHideUnity");
        if (!isGameShown)
        {
            Time.timeScale = 0f;
        }
        else
        {
            Time.timeScale = 1f;
        }
    }
}
