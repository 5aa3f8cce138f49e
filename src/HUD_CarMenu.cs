/*
 * Drives a car selection menu with one page per car, where later cars need a total star count to
 * unlock. Start greys out locked models. OnGUI draws the star counts, the home button, the page
 * arrows and a select button only on unlocked pages. Pressing select runs LoadLevel, which shows a
 * busy indicator before switching scenes.
 */
using UnityEngine;
using System.Collections;

public class HUD_CarMenu : HUD_CarMenu_Setting
{
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;

    public Material blockMaterial;
    





    #region Singleton

    /// <summary>
    /// Set in Start to the most recent menu instance.
    /// </summary>
    private static HUD_CarMenu INSTANCE;

    #endregion Singleton



    // Use this for initialization
    void Start()
    {
        INSTANCE = this;
        Init();


        int allStars = UserSettings.GetAlllStar();


        // These thresholds of 10 and 20 stars match the select checks in OnGUI for pages 1 and 2.
        if (allStars < 10)
            BlockTexture(car2);
        if (allStars < 20)
            BlockTexture(car3);


        // Restores normal time scale in case an earlier scene left time slowed or stopped.
        Time.timeScale = 1;

        CalculateRects();
    }

    void BlockTexture(GameObject car)
    {
        MeshRenderer[] renderers = car.GetComponentsInChildren<MeshRenderer>();

        foreach (Renderer rend in renderers)
        {


            // A new array of the same length keeps every material slot, with all of them filled
            // with blockMaterial.
            Material[] myMaterials = new Material[rend.materials.Length];

            for (int i = 0; i < myMaterials.Length; i++)
                myMaterials[i] = blockMaterial;

            rend.materials = myMaterials;

        }
    }


    void OnGUI()
    {

        if (!visible)
            return;

        int allStars = UserSettings.GetAlllStar();

        // The total is placed as far from the right edge as the home button is from the left.
        DisplayCarStars("" + allStars, Screen.width - (int)homeRect.x, (int)homeRect.y, 1, false, false, true);

        if(activePage == 1 && allStars < 10)
            DisplayCarStars("10", Screen.width / 2, Screen.height / 2, 1, true, true, false);

        if (activePage == 2 && allStars < 20)
            DisplayCarStars("20", Screen.width / 2, Screen.height / 2, 1, true, true, false);

        GUI.DrawTexture(homeRect, homeTexture);
        if (GUI.Button(homeRect, ""))
        {
            SoundClass.PlayClick();
            if (GameSettings.isGame("4x4Taxi"))
            {
                Application.LoadLevel(2);
            }
            else
            {
                Application.LoadLevel(1);
            }
        }

        if(activePage == 0)
        {
            GUI.DrawTexture(selectTextureRect, selectTexture);
            if (GUI.Button(selectTextureRect, ""))
            {
                StartCoroutine(LoadLevel(GameSettings.SELECTED_LEVEL_ID));
            }
        }
        else if (activePage == 1 && allStars >= 10)
        {
            GUI.DrawTexture(selectTextureRect, selectTexture);
            if (GUI.Button(selectTextureRect, ""))
            {
                StartCoroutine(LoadLevel(GameSettings.SELECTED_LEVEL_ID));
            }
        }

        if (activePage == 2 && allStars >= 20)
        {
            GUI.DrawTexture(selectTextureRect, selectTexture);
            if (GUI.Button(selectTextureRect, ""))
            {
                StartCoroutine(LoadLevel(GameSettings.SELECTED_LEVEL_ID));
            }
        }

        if (activePage > 0)
        { 
            GUI.DrawTexture(leftArrowRect, leftArrowTexture);
            // The drawn arrow and its click area use separate rects.
            if (GUI.Button(leftArrowButtonRect, ""))
            {
                SoundClass.PlayClick();

                ShowPreviousPage();
            }
        }

        if (activePage < pageCount - 1)
        {
            GUI.DrawTexture(rightArrowRect, rightArrowTexture);
            if (GUI.Button(rightArrowButtonRect, ""))
            {
                SoundClass.PlayClick();

                ShowNextPage();
            }
        }


    }

    IEnumerator LoadLevel(int levelId)
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
        Handheld.StartActivityIndicator();

        // The short wait lets the activity indicator start before the scene load.
        yield return new WaitForSeconds(0.1f);

        SoundClass.PlayClick();

        if (GameSettings.isGame("4x4Taxi"))
        {
            Advertisement.showAd();
            GameCore.LoadLevel(levelId);
        }
        else
        {
            // Outside 4x4Taxi, levelId is not used and scene 3 is loaded.
            Application.LoadLevel(3);
        }
     
    }


    /// <summary>
    /// Ease-out-back curve: returns b at t 0 and b plus c at t equal to d, briefly going past b
    /// plus c near the end, for example about 1.014 at t/d 0.9 with b 0 and c 1.
    /// </summary>
    float easeOutBack(float t, float b, float c, float d)
    {
        float s = 1.70158f;
        return c * ((t = t / d - 1) * t * ((s + 1) * t + s) + 1) + b;
    }
}
