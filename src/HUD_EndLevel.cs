/*
 * Runs the level-complete screen. Show collects the run's time, the star thresholds and the stored
 * best time, saves the result, and reports score and achievements to Google Play. It then shows a
 * banner and makes the panel drawn by HUD_EndLevelSettings visible. Coroutines reveal earned stars
 * half a second apart. After that, a record run gets a badge that slides in at 2.5 seconds through
 * an iTween value tween; any other run shows the previous best time at 3 seconds. FixedUpdate
 * counts the displayed time up to the real time in 100 equal steps.
 */
using System.Collections;
using UnityEngine;

public class HUD_EndLevel : HUD_EndLevelSettings
{
    private float timeStep;

    private void Start()
    {
        CalculateRects();
        levelTime = levelTime * 60f;
        timeStep = levelTime / 100f;

        // Adds the Google Play Games component at runtime; Show and Hide switch its static visible
        // flag.
        HUD_GooglePlayGames googlePlayGames = gameObject.AddComponent( "HUD_GooglePlayGames" ) as HUD_GooglePlayGames;
        googlePlayGames.SetType( false );
    }

    private void Update()
    {
    }

    /// <summary>
    /// Example: a 50-second run gives a timeStep of 0.5, so the counter reaches 50 after 100 fixed
    /// steps, two seconds at Unity's default 0.02-second step. The else branch pins it to the exact
    /// time once it gets there.
    /// </summary>
    private void FixedUpdate()
    {
        if ( !visible )
        {
            return;
        }
        if ( displayTime < levelTime )
        {
            displayTime += timeStep;
        }
        else
        {
            displayTime = levelTime;
        }
    }

    public void Show()
    {
        star1Time = GameCore.GetLevelStarTime( 1 );
        star2Time = GameCore.GetLevelStarTime( 2 );
        star3Time = GameCore.GetLevelStarTime( 3 );
        // bestTime and isBestTime are read before SaveLevelResult stores this run.
        bestTime = UserSettings.GetLevelTime( Settings.GetActiveLevel() );
        levelTime = LevelClock.GetTime();
        timeStep = levelTime / 100f;
        isBestTime = GameCore.CheckUserBestTime( levelTime );
        userStar = GameCore.GetUserStars( levelTime );
        UserSettings.SaveLevelResult( userStar, levelTime );
        GooglePlay.ReportScore( LevelClock.GetLongTime() );
        GooglePlay.UnlockLevelAchievement();
        GooglePlay.IncrementEndLevelAchievement( GameCore.GetUserStars( levelTime ) );
        GooglePlay.UnlockAllStarsAchievement();
        GooglePlay.UnlockAllDayStarsAchievement();
        GooglePlay.UnlockAllNightStarsAchievement();
        // Stars are cleared before the reveal coroutine starts, so stars from an earlier showing
        // do not stay lit.
        Reset();
        Advertisement.ShowBanner2();
        HUD_GooglePlayGames.visible = true;
        visible = true;
        StartCoroutine( ShowStars( userStar ) );
        if ( !isBestTime )
        {
            StartCoroutine( ShowBestTime() );
        }
        if ( isBestTime )
        {
            StartCoroutine( ShowBestAnimationTime() );
            GooglePlay.IncrementNewRecordAchievement();
        }
    }

    public void Hide()
    {
        visible = false;
        HUD_GooglePlayGames.visible = false;
        Advertisement.HideBanner2();
    }

    private IEnumerator ShowStars( int stars )
    {
        // Stars 1, 2 and 3 appear at 0.5, 1.0 and 1.5 seconds for results of at least 1, 2 and 3
        // stars, each with a higher pitch argument.
        yield return new WaitForSeconds( .5f );
        if ( stars > 0 )
        {
            star1 = true;
            SoundClass.PlayStar( -0.5f );
        }
        yield return new WaitForSeconds( 0.5f );
        if ( stars > 1 )
        {
            star2 = true;
            SoundClass.PlayStar( -0.25f );
        }
        yield return new WaitForSeconds( 0.5f );
        if ( stars > 2 )
        {
            star3 = true;
            SoundClass.PlayStar( 0f );
        }
    }

    private IEnumerator ShowBestTime()
    {
        yield return new WaitForSeconds( 3f );
        bestTimeVisible = true;
    }

    private IEnumerator ShowBestAnimationTime()
    {
        // At 2.5 seconds the badge arrives after the last star has appeared at 1.5 seconds.
        yield return new WaitForSeconds( .5f + 2f );
        badgeVisible = true;
        SoundClass.PlayNewRec();
        // iTween calls UpdateNewValue by name with values from 0 to 1 over 0.25 seconds, then
        // calls TweenMoveFinished.
        var args = iTween.Hash( "from", 0, "to", 1, "time", 0.25f, "onupdate", "UpdateNewValue", "oncomplete", "TweenMoveFinished" );
        iTween.ValueTo( gameObject, args );
    }

    public void UpdateNewValue( float newValue )
    {
        // Every badgeRect field is lerped from the start rect to the end rect. At 0.5 the width is
        // twice the final width, because the start is three times it.
        badgeRect.x = Mathf.Lerp( badgeAnimationStartRect.x, badgeAnimationEndRect.x, newValue );
        badgeRect.y = Mathf.Lerp( badgeAnimationStartRect.y, badgeAnimationEndRect.y, newValue );
        badgeRect.width = Mathf.Lerp( badgeAnimationStartRect.width, badgeAnimationEndRect.width, newValue );
        badgeRect.height = Mathf.Lerp( badgeAnimationStartRect.height, badgeAnimationEndRect.height, newValue );
    }

    public void TweenMoveFinished()
    {
    }

    private void Reset()
    {
        star1 = false;
        star2 = false;
        star3 = false;
    }
}
