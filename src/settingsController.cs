/*
 * Runs the settings screen. Start sizes the textures to the screen, animates them in and puts on
 * screen only the sound icon that matches the current volume. It hides the promo button once all
 * five bow keys read 1 and parks the reset confirmation popup off screen. Update sends taps either
 * to the main buttons or, while popup is true, only to yes and no. Confirming the reset clears
 * saved progress in PlayerPrefs and the matching GameController fields.
 */
using System;
using System.Linq;
using UnityEngine;

public class settingsController : MonoBehaviour
{
    public GUITexture bg;
    public GUITexture title;
    public GUITexture glow;
    public GUITexture bookbg;
    public GUITexture bribevia_title;
    public GUITexture copyrights;
    public GUITexture backbtn;
    public GUITexture fb;
    public GUITexture promobtn;
    GUITexture soundoff, soundon;
    GUITexture resetbtn;

    GUITexture blackbg;
    GUITexture popupbg;
    GUITexture yesbtn, nobtn;

    /// <summary>
    /// True while the reset confirmation is shown; it switches Update to check only the yes and no
    /// buttons.
    /// </summary>
    bool popup;

    void Start()
    {
        // Positions are viewport fractions and insets are pixels, so the background fills the
        // screen from the bottom-left corner at any resolution.
        bg.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
        bg.transform.position = new Vector3(0.0f, 0.0f, 0f);
        iTween.FadeTo(bg.gameObject, iTween.Hash("alpha", 0.6f, "time", 0.8f));

        glow.pixelInset = new Rect(0, 0, Screen.width * 0.25f, Screen.height * 0.35f);
        glow.transform.position = new Vector3(0.37f, 0.76f, 0.1f);
        iTween.FadeTo(glow.gameObject, iTween.Hash("alpha", 0.6f, "time", 0.8f, "delay", 0.5f));

        title.pixelInset = new Rect(0, 0, Screen.width * 0.45f, Screen.height * 0.17f);
        // Elements that start above 1 or below 0 in y begin off screen and slide in, with delays
        // from 0.5 to 1.5 s staggering their arrival.
        title.transform.position = new Vector3(0.27f, 1.79f, 0.2f);
        iTween.MoveTo(title.gameObject, iTween.Hash("y", 0.79f, "time", 0.8f, "delay", 0.8f));

        bookbg.pixelInset = new Rect(0, 0, Screen.width * 0.6f, Screen.height * 0.75f);
        bookbg.transform.position = new Vector3(0.21f, 0.09f, 0.2f);
        iTween.FadeTo(bookbg.gameObject, iTween.Hash("alpha", 0.5f, "time", 0.5f, "delay", 0.5f));

        bribevia_title.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.height * 0.23f);
        bribevia_title.transform.position = new Vector3(0.28f, 1.36f, 0.2f);
        iTween.MoveTo(bribevia_title.gameObject, iTween.Hash("y", 0.36f, "time", 0.8f, "delay", 1.3f));

        copyrights.pixelInset = new Rect(0, 0, Screen.width * 0.15f, Screen.height * 0.1f);
        copyrights.transform.position = new Vector3(0.54f, -1.36f, 0.3f);
        iTween.MoveTo(copyrights.gameObject, iTween.Hash("y", 0.36f, "time", 0.8f, "delay", 1.3f));

        fb.pixelInset = new Rect(0, 0, Screen.width * 0.06f, Screen.height * 0.1f);
        fb.transform.position = new Vector3(0.584f, 1.53f, 2f);
        iTween.MoveTo(fb.gameObject, iTween.Hash("y", 0.53f, "time", 0.8f, "delay", 1.5f));
        // buttoncalculations receives the promo button's current inset size, and the new inset
        // divides Screen.width by guiControl's two divisors, so the button's shape follows screen
        // width only.
        guiControl.buttoncalculations(promobtn.pixelInset.width, promobtn.pixelInset.height, 1280, 480);
        promobtn.pixelInset = new Rect(0, 0, Screen.width / guiControl.widthDivisor, Screen.width / guiControl.heightDivisor);
        iTween.MoveTo(promobtn.gameObject, iTween.Hash("y", 0.23f, "time", 0.8f, "delay", 1.5f));

        backbtn.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.height * 0.11f);
        backbtn.transform.position = new Vector3(0.47f, -1.02f, 0.3f);
        iTween.MoveTo(backbtn.gameObject, iTween.Hash("y", 0.02f, "time", 0.8f, "delay", 1f));

        resetbtn = GameObject.Find("resetbtn").guiTexture;
        resetbtn.pixelInset = new Rect(0, 0, Screen.width * 0.072f, Screen.width * 0.066f);
        resetbtn.transform.position = new Vector3(0.6f, -1.01f, 2f);
        iTween.MoveTo(resetbtn.gameObject, iTween.Hash("y", 0.01f, "time", 0.5f, "delay", 1f));

        // The popup parts are only sized here; hidepopup at the end of Start moves them off
        // screen, and showpopup brings them back.
        blackbg = GameObject.Find("lc_bg_black").guiTexture;
        // At 1.3 times the screen size and placed at x -0.15 by showpopup, the dim layer spans
        // from 0.15 screen widths left of the edge to 1.15 widths, leaving no uncovered strip.
        blackbg.pixelInset = new Rect(0, 0, Screen.width * 1.3f, Screen.height * 1.3f);

        popupbg = GameObject.Find("popupbg").guiTexture;
        popupbg.pixelInset = new Rect(0, 0, Screen.width * 0.45f, Screen.height * 0.5f);

        yesbtn = GameObject.Find("yesbtn").guiTexture;
        yesbtn.pixelInset = new Rect(0, 0, Screen.width * 0.1f, Screen.width * 0.05f);

        nobtn = GameObject.Find("nobtn").guiTexture;
        nobtn.pixelInset = new Rect(0, 0, Screen.width * 0.1f, Screen.width * 0.05f);

        ///////////////// audio
        soundoff = GameObject.Find("soundoff").guiTexture;
        soundoff.pixelInset = new Rect(0, 0, Screen.width * 0.07f, Screen.width * 0.065f);

        // One of the two icons sits at x 0.35 and animates in, while the other is parked at x
        // -2.35. Only a volume of exactly 1 counts as sound on, so any other level, such as 0.5,
        // shows the sound-off icon.
        if (AudioListener.volume == 1f)
        {
            soundoff.transform.position = new Vector3(-2.35f, -1.02f, 1f);
        }
        else
        {
            soundoff.transform.position = new Vector3(0.35f, -1.02f, 1f);
            iTween.MoveTo(soundoff.gameObject, iTween.Hash("y", 0.02f, "time", 0.5f, "delay", 1f));
        }


        // The promo button is hidden when all five bow keys are 1; a missing key reads 0 and keeps
        // it shown.
        if (PlayerPrefs.GetInt("bow2buy") == 1 && PlayerPrefs.GetInt("bow3buy") == 1 && PlayerPrefs.GetInt("bow4buy") == 1 && PlayerPrefs.GetInt("bow5buy") == 1 && PlayerPrefs.GetInt("bow6buy") == 1)
        {
            promobtn.gameObject.SetActive(false);
        }

        soundon = GameObject.Find("soundon").guiTexture;
        soundon.pixelInset = new Rect(0, 0, Screen.width * 0.07f, Screen.width * 0.065f);

        if (AudioListener.volume == 1f)
        {
            soundon.transform.position = new Vector3(0.35f, -1.02f, 2f);
            iTween.MoveTo(soundon.gameObject, iTween.Hash("y", 0.02f, "time", 0.5f, "delay", 1f));
        }
        else
        {
            soundon.transform.position = new Vector3(-2.35f, 0.02f, 2f);
        }

        hidepopup();
    }

    /// <summary>
    /// Brings the dim layer, dialog and buttons on screen with rising z, so buttons draw over the
    /// dialog and the dialog over the dim layer, then puts Update into popup mode.
    /// </summary>
    void showpopup()
    {
        blackbg.transform.position = new Vector3(-0.15f, 0.0f, 9f);
        popupbg.transform.position = new Vector3(0.27f, 0.26f, 10f);
        yesbtn.transform.position = new Vector3(0.37f, 0.33f, 11.0f);
        nobtn.transform.position = new Vector3(0.52f, 0.33f, 11.0f);

        popup = true;
    }

    /// <summary>
    /// Shifts the same four elements more than two screen widths to the left, so they stay assigned
    /// but can be neither seen nor hit.
    /// </summary>
    void hidepopup()
    {
        blackbg.transform.position = new Vector3(-3.15f, 0.0f, 9f);
        popupbg.transform.position = new Vector3(-2.27f, 0.26f, 10f);
        yesbtn.transform.position = new Vector3(-2.37f, 0.33f, 11.0f);
        nobtn.transform.position = new Vector3(-2.52f, 0.33f, 11.0f);

        popup = false;
    }
    /// <summary>
    /// Checks every 2 s after a purchase attempt and hides the promo button once all five bow keys
    /// read 1; until then it keeps rescheduling itself.
    /// </summary>
    private void promofun()
    {

        if (PlayerPrefs.GetInt("bow2buy") == 1 && PlayerPrefs.GetInt("bow3buy") == 1 && PlayerPrefs.GetInt("bow4buy") == 1 && PlayerPrefs.GetInt("bow5buy") == 1 && PlayerPrefs.GetInt("bow6buy") == 1)
        {
            promobtn.gameObject.SetActive(false);
        }
       else
         Invoke("promofun", 2.0f);
    }
    void Update()
    {

        if (Input.GetMouseButtonDown(0) && !BribeviaAdsManager.Instance.showWebView)
        {
            if (!popup)
            {
                if (promobtn.GetScreenRect().Contains(Input.mousePosition) && promobtn.gameObject.activeInHierarchy)
                {
                    // Starts a purchase of the second configured SKU, then begins polling with
                    // promofun to hide the button once the saved bow keys show every bow owned.
                    GoogleIAB.purchaseProduct(BribeviaInApps.Instance.allSkus[1], "payload that gets stored and returned");
                    Invoke("promofun", 2.0f);
                }

                if (fb.GetScreenRect().Contains(Input.mousePosition))
                {
                    BribeviaAdsManager.Instance.FBShare();
                }

                if (backbtn.GetScreenRect().Contains(Input.mousePosition))
                {
                    Application.LoadLevel("menupage");
                }

                if (resetbtn.GetScreenRect().Contains(Input.mousePosition))
                {
                    showpopup();
                }
                // The else-if lets a single tap flip the sound only once, because the icon just
                // moved onto the tapped spot is not tested in the same frame.
                if (soundoff.GetScreenRect().Contains(Input.mousePosition))
                {

                    soundoff.transform.position = new Vector3(-2.35f, 0.02f, 2f);
                    soundon.transform.position = new Vector3(0.35f, 0.02f, 1f);
                    // Tapping the off icon sets volume to exactly 1, which is the value Start
                    // checks to show the on icon on the next visit.
                    AudioListener.volume = 1f;
                    GameController.mute = false;
                }
                else if (soundon.GetScreenRect().Contains(Input.mousePosition))
                {

                    soundon.transform.position = new Vector3(-2.35f, 0.02f, 2f);
                    soundoff.transform.position = new Vector3(0.35f, 0.02f, 1f);
                    AudioListener.volume = 0f;
                    GameController.mute = true;
                }
            }
            else
            {
                // Yes resets progress to the start: unlock count 1, level 1, zero score and money,
                // and every bow key 0. This is done in PlayerPrefs and in the GameController
                // copies, then the popup closes.
                if (yesbtn.GetScreenRect().Contains(Input.mousePosition))
                {
                    PlayerPrefs.SetInt("archerylocks", 1);
                    GameController.currentLevel = 1;
                    PlayerPrefs.SetInt("archeryscore", 0);
                    PlayerPrefs.SetInt("archerymoney", 0);
                    GameController.totalscore = 0;
                    GameController.moneyavailable = 0;
                    PlayerPrefs.SetInt("bow2buy", 0);
                    PlayerPrefs.SetInt("bow3buy", 0);
                    PlayerPrefs.SetInt("bow4buy", 0);
                    PlayerPrefs.SetInt("bow5buy", 0);
                    PlayerPrefs.SetInt("bow6buy", 0);
                    hidepopup();
                }
                if (nobtn.GetScreenRect().Contains(Input.mousePosition))
                {

                    hidepopup();
                }
            }
        }
    }

}
