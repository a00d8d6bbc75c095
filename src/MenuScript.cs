/*
 * Builds and animates the main menu, then sends taps to other scenes and platform services. Start
 * finds each GUITexture by scene object name, sizes it in pixels from the screen size and places
 * it in viewport coordinates (0 to 1). It then starts iTween fades, slides and scale-ins with
 * staggered delays, so the pieces arrive one after another. Update counts down a frame timer that
 * switches on the particles, and on each press it tests the press position against the elements'
 * screen rectangles, which Start must already have assigned.
 */
using System;
using Prime31;
using UnityEngine;

public class MenuScript : MonoBehaviour
{
    //ui
    GUITexture menubg;
    GUITexture title_archery;
    GUITexture play_glow;
    GUITexture play_btn;
    GUITexture moregames_btn;
    GUITexture settings_btn;
    GUITexture store_btn;
    GUITexture title_3d;

    GUITexture leaderboard_icon;
    GUITexture achievement_icon;

    public ParticleSystem particles;
    soundcontroller sc;
    /// <summary>
    /// Frames left before the particle effect is switched on; it drops by one each frame, so the
    /// effect starts after 110 frames.
    /// </summary>
    int timer = 110;
    /// <summary>
    /// Static, so it keeps counting across scene loads: one more each time the menu starts.
    /// </summary>
    public static int showedtimes = 0;

    void Start()
    {
        //------------UI
        menubg = GameObject.Find("menubg").guiTexture;
        // Stretches the background over the whole screen in pixels; its alpha is then zeroed so
        // the FadeTo below brings it in from invisible.
        menubg.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
        menubg.transform.position = new Vector3(0, 0, 0);
        Color color = menubg.color;
        color.a = 0;
        menubg.color = color;
        iTween.FadeTo(menubg.gameObject, iTween.Hash("alpha", 1, "time", .5f));

        title_archery = GameObject.Find("title_archery").guiTexture;
        // Height is derived from Screen.width, not Screen.height, so the title keeps its aspect
        // ratio on any screen; the square buttons below do the same.
        title_archery.pixelInset = new Rect(0, 0, Screen.width * .55f, Screen.width * .3f);
        // Starts just off the right edge (x 1.05) and slides to x .22, beginning as the background
        // fade ends at .5 s.
        title_archery.transform.position = new Vector3(1.05f, .49f, .1f);
        iTween.MoveTo(title_archery.gameObject, iTween.Hash("x", .22f, "time", 1f, "delay", .5f, "easeType", "easeOutExpo"));

        title_3d = GameObject.Find("title_3d").guiTexture;
        title_3d.pixelInset = new Rect(0, 0, Screen.width * .08f, Screen.width * .08f);
        title_3d.transform.position = new Vector3(-.1f, .6f, .1f);
        iTween.MoveTo(title_3d.gameObject, iTween.Hash("x", .67f, "time", 1f, "delay", .5f, "easeType", "easeOutExpo"));

        play_glow = GameObject.Find("play_glow").guiTexture;
        play_glow.pixelInset = new Rect(0, 0, Screen.width * .25f, Screen.height * .45f);
        play_glow.transform.position = new Vector3(.4f, .15f, .1f);
        // A GUITexture is drawn at pixelInset plus its scale times the screen size, so this
        // negative scale shrinks the glow; ScaleTo 0 then grows it back to its inset size.
        play_glow.transform.localScale = new Vector3(-.3f, -.3f, 1f);
        iTween.FadeTo(play_glow.gameObject, iTween.Hash("alpha", .5f, "delay", .5f, "time", 1f));
        iTween.ScaleTo(play_glow.gameObject, iTween.Hash("x", 0, "y", 0, "time", .5f, "delay", .5f));

        play_btn = GameObject.Find("play_btn").guiTexture;
        play_btn.pixelInset = new Rect(0, 0, Screen.width * .27f, Screen.width * .067f);
        play_btn.transform.position = new Vector3(.4f, .27f, .2f);
        // Same grow-in as the glow: with W = Screen.width, the width starts at .27W - .2W = .07W
        // and grows to .27W, starting at .8 s, after the glow.
        play_btn.transform.localScale = new Vector3(-.2f, -.1f, 1f);
        iTween.FadeTo(play_btn.gameObject, iTween.Hash("alpha", .6f, "time", .5f, "delay", .8f));
        iTween.ScaleTo(play_btn.gameObject, iTween.Hash("x", 0, "y", 0, "time", .5f, "delay", .8f));

        settings_btn = GameObject.Find("settings_btn").guiTexture;
        settings_btn.pixelInset = new Rect(0, 0, Screen.width * .08f, Screen.width * .08f);
        // The bottom row starts below the screen (y -1) and rises to y .01 with an overshoot;
        // delays of 1.0, 1.2, 1.4 and 1.6 s bring in settings, more games, store, and then both
        // icons together.
        settings_btn.transform.position = new Vector3(.35f, -1f, .3f);
        iTween.MoveTo(settings_btn.gameObject, iTween.Hash("y", .01, "time", .9f, "easeType", "easeOutBack", "delay", 1f));

        moregames_btn = GameObject.Find("moregames_btn").guiTexture;
        moregames_btn.pixelInset = new Rect(0, 0, Screen.width * .085f, Screen.width * .083f);
        moregames_btn.transform.position = new Vector3(.48f, -1f, .3f);
        iTween.MoveTo(moregames_btn.gameObject, iTween.Hash("y", .01, "time", .9f, "easeType", "easeOutBack", "delay", 1.2f));

        store_btn = GameObject.Find("store_btn").guiTexture;
        store_btn.pixelInset = new Rect(0, 0, Screen.width * .08f, Screen.width * .08f);
        store_btn.transform.position = new Vector3(.62f, -1f, .3f);
        iTween.MoveTo(store_btn.gameObject, iTween.Hash("y", .01, "time", .9f, "easeType", "easeOutBack", "delay", 1.4f));


        leaderboard_icon = GameObject.Find("leader").guiTexture;
        leaderboard_icon.pixelInset = new Rect(0, 0, Screen.width * .07f, Screen.width * .07f);
        leaderboard_icon.transform.position = new Vector3(.23f, -1.01f, .4f);
        iTween.MoveTo(leaderboard_icon.gameObject, iTween.Hash("y", .01, "time", .9f, "easeType", "easeOutBack", "delay", 1.6f));


        achievement_icon = GameObject.Find("achive").guiTexture;
        achievement_icon.pixelInset = new Rect(0, 0, Screen.width * .07f, Screen.width * .07f);
        achievement_icon.transform.position = new Vector3(.75f, -1.01f, .4f);
        iTween.MoveTo(achievement_icon.gameObject, iTween.Hash("y", .01, "time", .9f, "easeType", "easeOutBack", "delay", 1.6f));

        //----------UI

        showedtimes++;
        // Requests a menu-state ad each time the menu starts; showedtimes already includes this
        // visit.
        BribeviaAdsManager.Instance.ShowAd(GameState.MENU);
    }

    void Update()
    {
        if (timer > 0)
        {
            timer--;
        }
        else
        {
            particles.gameObject.SetActive(true);
        }

        // Input.mousePosition is in pixels from the bottom-left, the same space as GetScreenRect,
        // so the two can be compared directly.
        if (Input.GetMouseButtonDown(0))
        {
            if (!BribeviaAdsManager.Instance.showWebView)
            {
                #region OnClick
                // These are separate ifs, not else-if, so where rectangles overlap one press can
                // trigger more than one action.
                if (play_btn.GetScreenRect().Contains(Input.mousePosition))
                {
                    Application.LoadLevelAsync("chapterselection");
                }
                if (settings_btn.GetScreenRect().Contains(Input.mousePosition))
                {
                    Application.LoadLevelAsync("setting");
                }
                if (store_btn.GetScreenRect().Contains(Input.mousePosition))
                {

                    Application.LoadLevelAsync("store");

                }
                if (leaderboard_icon.GetScreenRect().Contains(Input.mousePosition))
                {
                    BribeviaAdsManager.Instance.ShowLeaderBoard(AdIDs.LeaderBoardID, Prime31.GPGLeaderboardTimeScope.AllTime);
                }
                if (achievement_icon.GetScreenRect().Contains(Input.mousePosition))
                {
                    BribeviaAdsManager.Instance.ShowAchievements();
                }
                #endregion
            }

            // This check sits outside the web-view test, so more games opens even while a web view
            // is showing.
            if (moregames_btn.GetScreenRect().Contains(Input.mousePosition))
            {
                BribeviaAdsManager.Instance.ShowMoreGames();
            }
        }
    }
}
