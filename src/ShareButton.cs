/*
 * Shares a fixed link with a title, description and picture to Facebook when the object is
 * clicked, and logs the user in first if needed. A click plays the click sound and passes the link
 * data to ShareFeed. With no session, ShareFeed starts a read-permission login instead, and
 * authCallback rebuilds the same data and calls ShareFeed again once login succeeds. FB.Init runs
 * in Awake, and share results are only logged.
 */
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;

public class ShareButton : MonoBehaviour {
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseUp()
    {
        MusicClick.instance.ClickSound();

        System.Uri link = new System.Uri("https://kids-channel.example/");
        string linkName = "Đuổi Vần Bắt Chữ";
        string linkDescription = "Chơi Game hay nhận quà ngay - Game tinh mắt, nhanh tay, phát triển trí tuệ. Quà tặng Kênh TALRELIN dành cho các bé";
        System.Uri pictureURI = new System.Uri("https://images.kids-channel.example/share.jpg");

        ShareFeed(link, linkName, linkDescription, pictureURI);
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

    /// <summary>
    /// The share call runs only with an active session; otherwise the share waits for authCallback,
    /// so a click while logged out shows the login first and the share dialog after it.
    /// </summary>
    public static void ShareFeed(System.Uri link, string linkName, string linkDescription, System.Uri picture)
    {
        if (FB.IsLoggedIn)
        {
            FB.ShareLink(link, linkName, linkDescription, picture, FeedCallback);
        }
        else
        {
            var perms = new List<string>() { "public_profile", "email" };
            FB.LogInWithReadPermissions(perms, authCallback);
        }
    }

    /// <summary>
    /// It retries only when FB.IsLoggedIn is true after login, so a cancelled or failed login ends
    /// here without another prompt.
    /// </summary>
    private static void authCallback(ILoginResult result)
    {
        if (FB.IsLoggedIn)
        {
            System.Uri link = new System.Uri("https://kids-channel.example/");
            string linkName = "Đuổi Vần Bắt Chữ";
            string linkDescription = "Chơi Game hay nhận quà ngay - Game tinh mắt, nhanh tay, phát triển trí tuệ. Quà tặng Kênh TALRELIN dành cho các bé";
            System.Uri pictureURI = new System.Uri("https://images.kids-channel.example/share.jpg");

            ShareFeed(link, linkName, linkDescription, pictureURI);
        }
        else
        {
            Debug.Log("fb login failed");
        }
    }

    /// <summary>
    /// Cancelled is checked before Error, so a cancelled share is logged as a cancel even if an
    /// error string is also set.
    /// </summary>
    private static void FeedCallback(IShareResult result)
    {
        if (result.Cancelled)
        {
            Debug.Log("_______Cancel: " +result.Cancelled);
        }
        else if (!string.IsNullOrEmpty(result.Error))
        {
            Debug.Log ("_______Error: " + result.Error);
        }
        else
        {
            Debug.Log("result.ResultDictionary: " + result.ResultDictionary);
        }
    }
}
