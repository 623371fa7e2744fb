/*
 * Shows a cross-promotion button that downloads an icon for appName, displays it only in the scene
 * where it started, and opens a web page when clicked. Start keeps the first instance and destroys
 * the parents of any later copies. Activate either starts a download, when one is due and the
 * device is online, or shows the cached icon and subscribes to InputManager clicks. After a
 * successful download, LoadIcon calls Activate again; the next download is then a day away, so
 * that call takes the show branch.
 */
using UnityEngine;
using System;
using System.Collections;

public class A0029_CrossPromo : MonoBehaviour {

    /// <summary>
    /// The page and icon URLs are built by appending appName and the platform suffix to these
    /// bases.
    /// </summary>
    private string iconBaseURL = "http://xp.promo.example/icon?app=";
    private string pageBaseURL = "http://xp.promo.example/?app=";
    public string appName;
    public bool autoactivate = true;
    private Texture2D iconTexture;
    private string activeScene;
    private bool contentLoaded;
    /// <summary>
    /// This starts at DateTime.MinValue, so the first UpdateButton call while online always asks
    /// for a download.
    /// </summary>
    private DateTime nextDownloadTime;
    /// <summary>
    /// Set while a click sequence is waiting, so repeated clicks cannot start a second coroutine.
    /// </summary>
    private bool clickLock = false;
    private string platform = string.Empty;

    private static A0029_CrossPromo instance = null;

    void Start()
    {
        if (instance == null)
        {
            instance = this;
            // The suffix is fixed here, so appName "game" requests pageBaseURL + "game_android".
            platform = "_android";
            // The parent is kept across scene loads because AutoPlace moves it and
            // ShowCrossPromoPage animates it.
            DontDestroyOnLoad(transform.parent.gameObject);
            activeScene = Application.loadedLevelName;
            AutoPlace();
            if (autoactivate)
            {
                Activate();
            }
        }
        else
        {
            // A duplicate removes its whole parent, leaving only the first instance's button.
            Destroy(transform.parent.gameObject);
        }
    }

    void OnLevelWasLoaded()
    {
        // The button is shown only in the scene recorded at Start; any other scene hides it and
        // drops the click subscription.
        if (autoactivate && Application.loadedLevelName == activeScene)
        {
            Activate();
        }
        else
        {
            Deactivate();
        }
    }

    void MouseLogic(GameObject triggeringObject, MouseEventType eventType, ButtonType buttonType, RaycastHit hit)
    {
        if (gameObject == triggeringObject && eventType == MouseEventType.IsClicked && !clickLock)
        {
            StartCoroutine(ShowCrossPromoPage());
        }
    }

    public void Activate()
    {
        // Download branch: LoadIcon calls Activate again on success, and that call reaches the
        // show branch.
        if (UpdateButton())
        {
            StartCoroutine(LoadIcon());
        }
        else if (contentLoaded && iconTexture != null)
        {
            // Only a loaded, non-null texture makes the button visible and clickable.
            InputManager.Instance.ThrowMouseEvent += MouseLogic;
            renderer.enabled = true;
            collider.enabled = true;
            if (animation != null)
            {
                animation.Play();
            }
        }
    }

    public void Deactivate()
    {
        InputManager.Instance.ThrowMouseEvent -= MouseLogic;
        renderer.enabled = false;
        collider.enabled = false;
    }

    IEnumerator ShowCrossPromoPage()
    {
        clickLock = true;
        // The wait is the longer of the sound and the parent animation, e.g. a 0.8 s clip and a
        // 1.2 s animation give 1.2 s.
        float waitTime = 0f;
        if (audio != null && audio.clip != null)
        {
            waitTime = audio.clip.length;
            audio.Play();
        }
        if (transform.parent.animation != null && transform.parent.animation.clip != null)
        {
            if (transform.parent.animation.clip.length > waitTime)
            {
                waitTime = transform.parent.animation.clip.length;
            }
            transform.parent.animation.Play();
        }
        if (waitTime > 0f)
        {
            yield return new WaitForSeconds(waitTime);
        }
        else
        {
            // With nothing to play, it still yields one frame before opening the page.
            yield return null;
        }
        clickLock = false;
        string url = pageBaseURL + appName + platform;
        Application.OpenURL(url);
    }


    IEnumerator LoadIcon()
    {
        string url = iconBaseURL + appName + platform;
        WWW wwwIcon = new WWW(url);

        // wait for downloading to complete
        yield return wwwIcon;
        print(url);
        // assign image if there is no problem
        if (wwwIcon.error == null)
        {
            if (wwwIcon.texture != null)
            {
                iconTexture = wwwIcon.texture;
                contentLoaded = true;
                // The next download is due one day after a success. Failures leave the time
                // unchanged, so the next Activate tries again.
                nextDownloadTime = DateTime.Now;
                nextDownloadTime = nextDownloadTime.AddDays(1);
                renderer.material.mainTexture = iconTexture;
                // Outside the active scene the icon is only stored; it is shown on returning there
                // through OnLevelWasLoaded.
                if (Application.loadedLevelName == activeScene)
                {
                    Activate();
                }
            }
            else
            {
                Debug.Log("Failed to download image at " + wwwIcon.url);
            }
        }
        else
        {
            Debug.Log("WWW error: " + wwwIcon.error);
        }
    }

    bool UpdateButton()
    {
        // When offline it returns false, so Activate falls back to showing any icon already
        // loaded.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            return false;
        }
        if (nextDownloadTime < DateTime.Now)
        {
            return true;
        }
        return false;
    }

    void AutoPlace()
    {
        // Sets x to orthographicSize * aspect - (orthographicSize + parent y). For example, size
        // 5, aspect 16:9 and parent y -3 give 8.89 - 2 = 6.89.
        float screenRatio = (float)Screen.width / Screen.height;
        float crossPromoDomain = Camera.main.orthographicSize * screenRatio;
        float screenDomain = Camera.main.orthographicSize + transform.parent.position.y;
        float magnitude = crossPromoDomain - screenDomain;

        transform.parent.position = new Vector3(magnitude, transform.parent.position.y, transform.parent.position.z);
    }
}
