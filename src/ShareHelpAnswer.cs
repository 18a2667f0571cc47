/*
 * Shares a fixed feed post to Facebook when the object is clicked. When the share ends with an
 * error or a result, it sets the help count to 5 and notifies the MainScr on the object named Main
 * Camera. A click plays the click sound, hides panelShareHelp and calls ShareFeed with the link,
 * name, caption, description and picture. With no session, ShareFeed starts a read-permission
 * login, and authCallback rebuilds the same data and retries once login succeeds. FB.Init runs in
 * Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;

public class ShareHelpAnswer : MonoBehaviour {

    public GameObject panelShareHelp;

    /// <summary>
    /// The panel is hidden before the share starts, so it stays closed whether the share later
    /// succeeds, fails or is cancelled.
    /// </summary>
    void OnMouseUp()
    {
        MusicClick.instance.ClickSound();

        panelShareHelp.SetActive(false);
        System.Uri link = new System.Uri("https://kids-channel.example/");
        string linkName = "Đuổi Vần Bắt Chữ";
        string linkCaption = "Game Đuổi Vần Bắt Chữ";
        string linkDescription = "Chơi Game hay nhận quà ngay - Game tinh mắt, nhanh tay, phát triển trí tuệ. Quà tặng Kênh TALRELIN dành cho các bé";
        System.Uri pictureURI = new System.Uri("https://images.kids-channel.example/share.jpg");

        ShareFeed(link, linkName, linkCaption, linkDescription, pictureURI);
    }

    void Awake()
    {
        FB.Init(onInitCallback, onHideUnityCallback);
    }

    public void callInit()
    {
        FB.Init(this.onInitCallback, this.onHideUnityCallback);
    }

    public void callLogout()
    {
        FB.LogOut();
    }

    void onInitCallback()
    {
        Debug.Log("init done");
        if (FB.IsLoggedIn)
        {
            Debug.Log("FB Logged In");
        }
        else
        {
            Debug.Log("not logged in");
        }
    }

    void onHideUnityCallback(bool isGameShown)
    {

    }

    private static FacebookDelegate<IShareResult> shareCallback;
    private static FacebookDelegate<ILoginResult> loginCallback;

    public static void ShareFeed(System.Uri link, string linkName, string linkCaption, string linkDescription, System.Uri picture)
    {
        if (FB.IsLoggedIn)
        {
            // FeedShare gets empty strings as its first and last string arguments, and
            // FeedCallback receives the outcome.
            FB.FeedShare(string.Empty, link, linkName, linkCaption, linkDescription, picture, string.Empty, FeedCallback);
        }
        else
        {
            var perms = new List<string>() { "public_profile", "email" };
            FB.LogInWithReadPermissions(perms, authCallback);
        }
    }

    private static void authCallback(ILoginResult result)
    {
        if (FB.IsLoggedIn)
        {
            System.Uri link = new System.Uri("https://kids-channel.example/");
            string linkName = "Đuổi Vần Bắt Chữ";
            string linkCaption = "Game Đuổi Vần Bắt Chữ";
            string linkDescription = "Chơi Game hay nhận quà ngay - Game tinh mắt, nhanh tay, phát triển trí tuệ. Quà tặng Kênh TALRELIN dành cho các bé";
            System.Uri pictureURI = new System.Uri("https://images.kids-channel.example/share.jpg");

            ShareFeed(link, linkName, linkCaption, linkDescription, pictureURI);
        }
        else
        {
            Debug.Log("fb login failed");
        }
    }

    /// <summary>
    /// A cancel grants nothing, while the error and success branches both set help to 5 and call
    /// OnShareComplete. GameObject.Find runs on each call, so an object named Main Camera with a
    /// MainScr component must exist when the callback fires, or the GetComponent call throws.
    /// </summary>
    private static void FeedCallback(IShareResult result)
    {
        if (result.Cancelled)
        {
            Debug.Log("_______Cancel: " + result.Cancelled);
        }
        else if (!string.IsNullOrEmpty(result.Error))
        {
            Debug.Log("_______Error: " + result.Error);

            Global.Setting.SetNumberHelp (5);
            GameObject.Find("Main Camera").GetComponent<MainScr>().OnShareComplete();
        }
        else
        {
            Debug.Log("result.ResultDictionary: " + result.ResultDictionary);
            Global.Setting.SetNumberHelp (5);
            GameObject.Find("Main Camera").GetComponent<MainScr>().OnShareComplete();
        }
    }
}
