/*
 * Fetches a count of advertisers from a remote URL, then the stadium image, one link text per
 * advertiser, and banner and halftime images on demand. Rotation indices are static, shared by
 * every instance, and restored from and written to PlayerPrefs. startLoadingAdvert must run first,
 * because load() allocates the per-advertiser arrays that the download coroutines and both cycle
 * methods index with the current static indices. Each cycle method advances its index, wraps it at
 * NUM_ADVERTISERS, starts a download and stores the index. checkNeedToReconnect probes the same
 * count URL on its own and reports only through confirm_connection_status.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LoadStadiumAdvert : MonoBehaviour {
    
    [System.NonSerialized]
    public static int NUM_ADVERTISERS = 0;
    [System.NonSerialized]
    public static int CURRENT_HALFTIME_ADVERTISER = 0;
    [System.NonSerialized]
    public static int CURRENT_BANNER_ADVERTISER = 0;

	/// <summary>
	/// Filled in place by LoadImageIntoTexture, so a texture must already be assigned to this field
	/// before load() reaches the stadium request.
	/// </summary>
	public Texture2D advertisement_stadium_texture;
    public Texture2D[] advertisement_halftime_textures;
    /// <summary>
    /// A flag becomes true when a download for that slot starts and stays true after success, so
    /// each image is fetched at most once; an error resets it so a later cycle retries.
    /// </summary>
    public bool[] advertisement_halftime_textures_downloading;
    public Texture2D[] advertisement_banner_textures;
    public bool[] advertisement_banner_textures_downloading;
    public string[] advertisement_url;
    /// <summary>
    /// Holds one of the STATUS_* values below.
    /// </summary>
    public int status;
    [System.NonSerialized]
    public static int STATUS_DISCONNECTED = 0;
    [System.NonSerialized]
    public static int STATUS_CONNECTING = 1;
    [System.NonSerialized]
    public static int STATUS_CONNECTED = 2;
    [System.NonSerialized]
    public static int STATUS_FAILED = 3;

    [System.NonSerialized]
    public static bool advert_loaded = false;

    [System.NonSerialized]
    public static string ADVERT_VERSION_SAVE_KEY = "Advert_Version";
    [System.NonSerialized]
    public static string PLAYER_PREF_CURRENT_BANNER_ADVERT_INDEX = "CurrentBannerAdvertIndex";
    [System.NonSerialized]
    public static string PLAYER_PREF_CURRENT_HALFTIME_ADVERT_INDEX = "CurrentHalftimeAdvertIndex";

    [System.NonSerialized]
    public static int confirm_connection_status = 0;

    protected MatchControl matchControl;

    public virtual void Awake () {
        // Requires the main camera to carry a MatchControl; it is read only by
        // checkNeedToReconnect to get the game mode.
        matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
    }

    public virtual void cycleBannerAdvert() {
        CURRENT_BANNER_ADVERTISER++;
        // Example with 3 advertisers: index 2 becomes 3, which wraps to 0.
        if (CURRENT_BANNER_ADVERTISER >= NUM_ADVERTISERS) {
            CURRENT_BANNER_ADVERTISER = 0;
        }
        // Unity runs a coroutine synchronously up to its first yield, so the download's URL and
        // flag use the index just set.
        StartCoroutine(downloadNextBannerAdvertisement());

        PlayerPrefs.SetInt(PLAYER_PREF_CURRENT_BANNER_ADVERT_INDEX, CURRENT_BANNER_ADVERTISER);
        savePlayerPrefs();
    }

    public virtual void cycleHalftimeAdvert() {
        CURRENT_HALFTIME_ADVERTISER++;
        if (CURRENT_HALFTIME_ADVERTISER >= NUM_ADVERTISERS) {
            CURRENT_HALFTIME_ADVERTISER = 0;
        }
        StartCoroutine(downloadNextHalftimeAdvertisement());

        PlayerPrefs.SetInt(PLAYER_PREF_CURRENT_HALFTIME_ADVERT_INDEX, CURRENT_HALFTIME_ADVERTISER);
        savePlayerPrefs();
    }

    public virtual void startLoadingAdvert() {
        status = STATUS_CONNECTING;
        // load() leaves status at STATUS_CONNECTED or STATUS_FAILED once it ends.
        StartCoroutine(load());
    }

    protected virtual IEnumerator load() {
        WWW www = null;
        string url = null;

        www = new WWW(GameControl.ADVERTISERS_INFO_URL);
        yield return www;

        // Restored before the error check, so the saved indices apply even when the request fails;
        // a missing key reads as 0.
        CURRENT_BANNER_ADVERTISER = PlayerPrefs.GetInt(PLAYER_PREF_CURRENT_BANNER_ADVERT_INDEX);
        CURRENT_HALFTIME_ADVERTISER = PlayerPrefs.GetInt(PLAYER_PREF_CURRENT_HALFTIME_ADVERT_INDEX);
        
        if (www.error != null) {
            status = STATUS_FAILED;
            // On failure the rotator is given a count of 2 and no advert arrays are built.
            StadiumAdvertRotator.setTotalAdverts(2);
        } else {
            if (advert_loaded) {
                status = STATUS_CONNECTED;
                yield break;
            }

            bool parse_error = false;
            // On unparsable text TryParse also sets NUM_ADVERTISERS to 0.
            parse_error = !int.TryParse(www.text, out NUM_ADVERTISERS);
            if (parse_error) {
                status = STATUS_FAILED;
                StadiumAdvertRotator.setTotalAdverts(2);
            } else {
                status = STATUS_CONNECTED;
                // A count of 0 still marks the advert as loaded but skips every download and
                // leaves the arrays unallocated.
                if (NUM_ADVERTISERS == 0) {
                    StadiumAdvertRotator.setTotalAdverts(2);
                } else {
                    StadiumAdvertRotator.setTotalAdverts(NUM_ADVERTISERS);
                }

                bool need_to_save_prefs = false;
                // Example: a saved index of 5 with 3 advertisers resets to 0.
                if (CURRENT_BANNER_ADVERTISER >= NUM_ADVERTISERS) {
                    CURRENT_BANNER_ADVERTISER = 0;
                    need_to_save_prefs = true;
                }
                if (CURRENT_HALFTIME_ADVERTISER >= NUM_ADVERTISERS) {
                    CURRENT_HALFTIME_ADVERTISER = 0;
                    need_to_save_prefs = true;
                }
                if (need_to_save_prefs)
                    savePlayerPrefs();

                if (NUM_ADVERTISERS > 0) {
                    www = new WWW(GameControl.STADIUM_ADVERTISEMENT_URL);
                    yield return www;
                    // On error the assigned stadium texture keeps its previous content.
                    if (www.error == null)
                        www.LoadImageIntoTexture(advertisement_stadium_texture);

                    // Fresh arrays sized to the count; the bool arrays start all false.
                    advertisement_halftime_textures = new Texture2D[NUM_ADVERTISERS];
                    advertisement_banner_textures = new Texture2D[NUM_ADVERTISERS];
                    advertisement_url = new string[NUM_ADVERTISERS];
                    advertisement_halftime_textures_downloading = new bool[NUM_ADVERTISERS];
                    advertisement_banner_textures_downloading = new bool[NUM_ADVERTISERS];
                    for (int k = 0; k < NUM_ADVERTISERS; k++) {
                        // Placeholder sizes; LoadImageIntoTexture replaces the size with the
                        // downloaded image's.
                        advertisement_halftime_textures[k] = new Texture2D(256, 256);
                            advertisement_banner_textures[k] = new Texture2D(256, 64);
                        advertisement_url[k] = string.Empty;
                    }

                    for (int k = 0; k < NUM_ADVERTISERS; k++) {
                        // Pads to two digits: k = 7 requests "07.html", k = 12 requests "12.html".
                        if (k < 10) {
                            url = GameControl.ADVERTISERS_LINK_INFO_URL + "0" + k + ".html";
                        } else {
                            url = GameControl.ADVERTISERS_LINK_INFO_URL + k + ".html";
                        }
                        www = new WWW(url);
                        // Requests are awaited one after another, so load() takes at least as long
                        // as all link requests together.
                        yield return www;
                        if (www.error == null) {
                            // A failed request leaves that link as string.Empty.
                            advertisement_url[k] = www.text;
                        }                        
                    }

                    // Only the banner is fetched here; a halftime image is fetched first on a call
                    // to cycleHalftimeAdvert.
                    StartCoroutine(downloadNextBannerAdvertisement());
                }

                advert_loaded = true;
            }
        }
    }

    public virtual IEnumerator downloadNextBannerAdvertisement() {
        WWW www = null;
        string url = null;

        // Skips a slot already downloaded or in progress.
        if (!advertisement_banner_textures_downloading[CURRENT_BANNER_ADVERTISER]) {
            advertisement_banner_textures_downloading[CURRENT_BANNER_ADVERTISER] = true;
            if (CURRENT_BANNER_ADVERTISER < 10) {
                url = GameControl.ADVERTISERS_BANNER_URL + "0" + CURRENT_BANNER_ADVERTISER + ".png";
            } else {
                url = GameControl.ADVERTISERS_BANNER_URL + CURRENT_BANNER_ADVERTISER + ".png";
            }
            www = new WWW(url);
            yield return www;
            if (www.error == null) {
                www.LoadImageIntoTexture(advertisement_banner_textures[CURRENT_BANNER_ADVERTISER]);
            } else {
                // Clearing the flag lets the next visit to this slot try again.
                advertisement_banner_textures_downloading[CURRENT_BANNER_ADVERTISER] = false;
            }
        }
    }

    public virtual IEnumerator downloadNextHalftimeAdvertisement() {
        WWW www = null;
        string url = null;

        if (!advertisement_halftime_textures_downloading[CURRENT_HALFTIME_ADVERTISER]) {
            advertisement_halftime_textures_downloading[CURRENT_HALFTIME_ADVERTISER] = true;
            if (CURRENT_HALFTIME_ADVERTISER < 10) {
                url = GameControl.ADVERTISERS_HALFTIME_URL + "0" + CURRENT_HALFTIME_ADVERTISER + ".png";
            } else {
                url = GameControl.ADVERTISERS_HALFTIME_URL + CURRENT_HALFTIME_ADVERTISER + ".png";
            }
            www = new WWW(url);
            yield return www;
            if (www.error == null) {
                www.LoadImageIntoTexture(advertisement_halftime_textures[CURRENT_HALFTIME_ADVERTISER]);
            } else {
                advertisement_halftime_textures_downloading[CURRENT_HALFTIME_ADVERTISER] = false;
            }
        }
    }

    public virtual void savePlayerPrefs() {
        PlayerPrefs.Save();
    }

    public virtual IEnumerator checkNeedToReconnect() {
        WWW www = null;
        int k;
        bool connected = false;
        // Friendly matches report connected without any request.
        if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_FRIENDLY) {
            confirm_connection_status = STATUS_CONNECTED;
            yield break;
        }
        
        confirm_connection_status = STATUS_CONNECTING;
        
        www = new WWW(GameControl.ADVERTISERS_INFO_URL);
        yield return www;

        if (www.error == null) {
            try {
                // The parsed value is unused; only whether the text parses decides the result, and
                // a parse failure reports STATUS_DISCONNECTED rather than STATUS_FAILED as load()
                // does.
                k = int.Parse(www.text);
                confirm_connection_status = STATUS_CONNECTED;
            } catch (System.Exception) {
                confirm_connection_status = STATUS_DISCONNECTED;
            }
        } else {
            confirm_connection_status = STATUS_DISCONNECTED;
        }

    }
}
