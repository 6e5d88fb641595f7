/*
 * Runs a rotating promotional banner: a coroutine switches the picture every 10 seconds, using the
 * HD textures when Settings.IsHd is set. A tap opens the App Store page for the game whose picture
 * is current. ShowColors swaps in a fixed colors texture, stopping rotation and blocking taps
 * until it is turned off again, and tells the platform object either way.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class Banner : MonoBehaviour {
    public Texture2D[] bannerPics;
    public Texture2D[] bannerPicsHD;
    public Texture2D bannerColors;
    public GameObject plane;
    public UIButton button;
    private int currentIndex;
    private bool canClick;
    
    void Start() {
        canClick = true;
        if (Settings.IsHd) {
            transform.localScale = new Vector3(1.125f, 0.66f, 1f);
            transform.localPosition = new Vector3(0f, -224f, -8.540241f);
        }
        currentIndex = Random.Range(0, bannerPics.Length - 1);
        StartCoroutine(RotateBanners());
    }

    IEnumerator RotateBanners() {
        while (true) {
            // The index advances before a picture is set and wraps past the end; with 3 pictures,
            // 2 becomes 3 and then wraps to 0.
            currentIndex++;
            if (currentIndex >= bannerPics.Length) {
                currentIndex = 0;
            }
            if (Settings.IsHd) {
                plane.renderer.material.mainTexture = bannerPicsHD[currentIndex];
            } else {
                plane.renderer.material.mainTexture = bannerPics[currentIndex];
            }
            yield return new WaitForSeconds(10);
        }
    }
    
    public void OnButtonClick() {
        if (!canClick) {
            return;
        }
        if (Settings.platform == Platform.Kong) {
            Application.ExternalEval("top.location.href = 'http://itunes.com/apps/plopp';");
        } else {
            // Only indexes 0 to 2 map to a game, so a tap on any later picture does nothing.
            if (currentIndex == 0) {
                ClickBanner("jumpnroll");
            } else if (currentIndex == 1) {
                ClickBanner("spoing");
            } else if (currentIndex == 2) {
                ClickBanner("firecraft");
            }           
        }
    }

    private void ClickBanner(string gameName) {
        if (Settings.IsHd) {
            gameName += "hd";
        }
        PlatformController.Instance.LogBannerClicked(gameName);
        Application.OpenURL("itms-apps://itunes.com/apps/" + gameName);
    }

    public void ShowColors(bool show) {
        if (show) {
            canClick = false;
            plane.renderer.material.mainTexture = bannerColors;
            // StopAllCoroutines ends the rotation loop. Turning colors off starts a new loop,
            // which first advances to the next picture.
            StopAllCoroutines();
        } else {
            canClick = true;
            StartCoroutine(RotateBanners());
        }
        GameController.Instance.platform.OnShowColorsBanner(show);
    }
}
