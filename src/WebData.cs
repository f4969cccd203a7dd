/*
 * Fetches ad and cross-promotion settings from a SOAP web service at startup, caches the reply and
 * parses it into banner, interstitial, more-games and start/home/exit popup data. It then starts
 * the texture loads that pass each finished set to its display singleton. If the request fails,
 * the last cached reply is used. Parse routes each JSON record by its DisplayType. The slot
 * handlers fill the OtherAds dictionary, keyed by START, HOME and EXIT, which LoadOtherAds later
 * reads. The next scene loads two seconds after the request whether or not a reply has arrived.
 */
using UnityEngine;
using System.Collections.Generic;
using ANMiniJSON;
using System.Text;
using System;
using AISX;
using AISX.Ads;


public class WebData : MonoBehaviour {
    
	/// <summary>
	/// JSON field names read from each configuration record.
	/// </summary>
	private const string _DisplayType = "DisplayType";
	private const string _AdsType = "AdsType";
	private const string _BannerAdsType = "BannerAdsType";
	private const string _InterstitialAdsType = "InterstitialAdsType";
	private const string _IsLoadFirstTime = "IsLoadFirstTime";
	private const string _IntervalMiliseconds = "IntervalMiliseconds";
	private const string _Url = "Url";
	private const string _ButtonColor = "ButtonColor";
	private const string _ButtonTextColor = "ButtonTextColor";
	private const string _ButtonText = "ButtonText";
	private const string _HeaderColor = "HeaderColor";
	private const string _HeaderTextColor = "HeaderTextColor";
	private const string _BackgroundColor = "BackgroundColor";
	private const string _BackgroundTextColor = "BackgroundTextColor";
	private const string _GameName = "GameName";
	private const string _PackageName = "PackageName";
	private const string _BackgroundMessage = "BackgroundMessage";
	private const string _StoreURL = "StoreURL";
	private const string _HeaderText = "HeaderText";
	
	private const string _BannerAdUrl = "BannerAdUrl";
	private const string _ImageURL = "ImageURL";
	private const string _ImageLogoURL = "ImageLogoURL";
	
	private const string _BannerImageURL = "BannerImageURL";
	
	
	/// <summary>
	/// Keys into OtherAds for the game-start, home and exit popup slots; they are public, so other
	/// classes can use them.
	/// </summary>
	public const string _START = "START";
	public const string _HOME = "HOME";
	public const string _EXIT = "EXIT";
	
	
	/// <summary>
	/// Characters used to build XML tags by hand in AddKey and in the SOAP body.
	/// </summary>
	private const char _close = '>';
	private const char _open = '<';
	private const char _slash = '/';
	
	public string file;
	
    /// <summary>
    /// Set by the first instance to wake. That instance survives scene loads, so its coroutines and
    /// the response callback keep running after LoadActualGame.
    /// </summary>
    public static WebData instance;
    public BannerAdData bannerData;
    public InterstitialAdData interstitialData;
    public MoreData moreButtonData;
    public OtherAdData startAlertData;
    public OtherAdData exitAlertData;
    public OtherAdData homeAlertData;

    /// <summary>
    /// AdsType of the last record seen for each slot; LoadOtherAds treats 2 as an image popup and 4
    /// as a double popup.
    /// </summary>
    public int gameStartAdType;
    public int exitAdType;
    public int homeAdType;

    /// <summary>
    /// Maps a slot key to an AlertData, ImagePopUpData or DoublePopupData. It is created in Start
    /// before RequestData because Parse adds to it.
    /// </summary>
    public Dictionary<string, object> OtherAds;

    /// <summary>
    /// Set from the AdsType of exit-slot records, so it holds the same value as exitAdType.
    /// </summary>
    public int exitTimeAd;

    public enum StoreID
    {
        IOS = 1,
        GooglePlay = 2,
        Amazon = 3,
		Chinese = 4,
		Korean = 5
    }

    /// <summary>
    /// A later instance leaves instance unchanged and is not kept across scene loads.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    public void Start()
    {
        OtherAds = new Dictionary<string, object>();
        RequestData();
    }

    /// <summary>
    /// Builds the SOAP envelope by hand: the XML declaration, Envelope, Body, the method element
    /// with its four parameters, then the closing tags in reverse order.
    /// </summary>
    public void RequestData()
    {

        string method = "GetAllPackageDetailByPackageIDAndInsertToken";
        StringBuilder sb = new StringBuilder();
        sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n");
        sb.Append("<soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">\n");
        sb.Append("<soap:Body>\n");
        sb.Append(_open).Append(method).Append(" xmlns=\"http://tempuri.org/\">\n");
		
		// Each parameter is written as a child element of the method element, on its own line.
		AddKey(sb, "PackageID", PRIDALINPromotionContants.bundleID);
        // The device type is always sent as 0, and the store as GetStoreID's fixed value.
        int devType = 0;
        AddKey(sb, "DeviceType", devType.ToString());
        int storeType = GetStoreID();
        AddKey(sb, "StoreID", storeType.ToString());
        AddKey(sb, "DeviceToken", "token");
        
        string url = string.Empty;
        
		// A flag picks between a local-network service endpoint and the public one; both receive
		// the same envelope.
		if(PRIDALINAdMobConstants.isPRIDALINStoreInstalled)
		{
			Debug.Log("**** Accessing local webservice ****");
        	url = "http://192.168.10.11:8989/ElteTixService.asmx";
		}
		else
		{
			url = "http://www.ads-portal.example/ElteTixService.asmx";
		}
        
        sb.Append(_open).Append(_slash).Append(method).Append(_close).AppendLine();
        sb.Append("</soap:Body>\n");
        sb.Append("</soap:Envelope>");
		string rawData = sb.ToString();
        PRIDALINHttpClient client = new PRIDALINHttpClient(url);
		// The body is sent as UTF-8 bytes, matching the encoding declared in the XML header.
		client.SendData(EncodeToBytes(rawData));
		// Runs when the request finishes. A successful body is cached for later runs. On failure,
		// the last cached body is used if one exists. An empty result skips all parsing and
		// loading.
		client.GetResponse(delegate(WWW www,bool success)
		{
			Debug.Log("Response Received:"+www.text);
			string data = string.Empty;
			if (success) {
				
				data = www.text;
				Caching.CacheResponse(data);
			} else {
				Debug.Log("Request failed:"+www.error);
				if(Caching.tryGetCachedResponse(out data))
				{
					Debug.Log("Loaded from cache");
				}
			}
			if(!String.IsNullOrEmpty(data))
			{
				Parse(data,this);
				
				MoreButtonManager.instance.LoadMoreData();
							
				// Completion callbacks are set before their coroutines start. StartCoroutine runs
				// a coroutine up to its first yield at once, so a fully cached load could finish
				// inside that call.
				interstitialData.onPRIDALINInterstitialLoaded = delegate() {
					PRIDALINInterstitialAd.Instance.Init(interstitialData);
					Debug.Log("PRIDALIN interstitial loaded");
				};
				StartCoroutine(interstitialData.loadInterstitialTextures());
				bannerData.onPRIDALINBannerLoaded = delegate() {
					PRIDALINBannerAd.Instance.Init(bannerData);
					Debug.Log("PRIDALIN Banner loaded");
				};
				StartCoroutine(bannerData.LoadPRIDALINBannerTextures());
				
				// The ad manager receives the same data objects whose textures are still loading.
				PRIDALINAdmanager.Instance.Init(bannerData,interstitialData);

				LoadOtherAds();
			}
			// Releases the request and its references, then forces a garbage collection, whether
			// or not anything was parsed.
			www.Dispose();
			www = null;
			client = null;
			System.GC.Collect();
		});
		
		// Scheduled right after sending, so the next scene loads after two seconds even if the
		// reply is still pending or never comes; parsing can then finish in the new scene.
		Invoke("LoadActualGame",2f);
    }
	
	/// <summary>
	/// Loads the scene at build index 1.
	/// </summary>
	private void LoadActualGame()
	{
		Application.LoadLevel(1);
	}

    /// <summary>
    /// Starts texture loading for each slot whose type is 2 or 4, casting its OtherAds entry to the
    /// matching class; other types start no download. Example: homeAdType 2 loads OtherAds[HOME] as
    /// an ImagePopUpData.
    /// </summary>
    public void LoadOtherAds()
    {
		Debug.Log("HomeAd type:"+homeAdType);
        if (gameStartAdType == 2)
        {
            StartCoroutine(((ImagePopUpData)OtherAds[_START]).loadPopupTextures());
        }
        else if (gameStartAdType == 4)
        {
            StartCoroutine(((DoublePopupData)OtherAds[_START]).loadDoublePopupTetxures());
        }
        if (homeAdType == 2)
        {
            StartCoroutine(((ImagePopUpData)OtherAds[_HOME]).loadPopupTextures());
        }
        else if (homeAdType == 4)
        {
            StartCoroutine(((DoublePopupData)OtherAds[_HOME]).loadDoublePopupTetxures());
        }
        if (exitAdType == 2)
        {
            StartCoroutine(((ImagePopUpData)OtherAds[_EXIT]).loadPopupTextures());
        }
        else if (exitAdType == 4)
        {
            StartCoroutine(((DoublePopupData)OtherAds[_EXIT]).loadDoublePopupTetxures());
        }
    }

	/// <summary>
	/// Appends &lt;key&gt;value&lt;/key&gt; and a newline; value is written as given, without XML
	/// escaping, so it must hold no markup characters.
	/// </summary>
	public void AddKey(StringBuilder sb,string key,string value)
	{
		sb.Append(_open).Append(key).Append(_close).Append(value).Append(_open)
			.Append(_slash).Append(key).Append(_close).AppendLine();
	}
	
	/// <summary>
	/// Encodes the whole envelope, declaration included, as UTF-8.
	/// </summary>
	public byte[] EncodeToBytes(string data)
	{
		return UTF8Encoding.UTF8.GetBytes (data);
	}
	
	/// <summary>
	/// Always returns the Google Play store number, 2.
	/// </summary>
	public int GetStoreID()
	{
		return (int)StoreID.GooglePlay;
	}
	
	public string GetIOSVersion()
	{
		return "N/A";
	}
	

    /// <summary>
    /// Expects data to be a JSON array of objects. Banner and interstitial data are recreated on
    /// each call, while OtherAds and moreButtonData keep what earlier calls added. A record whose
    /// DisplayType is missing or not an integer gets -999 and matches no branch, as do unlisted
    /// values such as 4.
    /// </summary>
    public static void Parse(string data,WebData wd)
    {
        Debug.Log(wd);
        List<object> json = (List<object>)Json.Deserialize(data);
        wd.bannerData = new BannerAdData();
        wd.interstitialData = new InterstitialAdData();

        for (int i = 0; i < json.Count; i++)
        {
            Dictionary<string, object> dict = (Dictionary<string, object>)json[i];
            int displayType = DictoneryUtils.tryGetInt(dict,_DisplayType);
			
            if (displayType == -3)
            {
                wd.HandleDT_Minus3(dict);
            }
            else if (displayType == -2)
            {
				// For exit records, the AdsType is also stored in exitTimeAd before the slot
				// handler runs.
				wd.exitTimeAd = DictoneryUtils.tryGetInt(dict,_AdsType);
                wd.HandleDT_Minus2(dict);
            }
            else if (displayType == -1)
            {
                // -1 sets the more-games background image URL; 0 adds one more-games image URL.
                wd.moreButtonData.bgUrl = DictoneryUtils.tryGetString(dict,_Url);
            }
            else if (displayType == 0)
            {
                wd.moreButtonData.AddMoreImage(DictoneryUtils.tryGetString(dict,_Url));
            }
            else if (displayType == 1)
            {
                wd.HandleDT_1(dict);
            }
            else if (displayType == 2)
            {
                // Only records with AdsType 3 feed the more-games list. While moreElements is
                // still empty, such a record also sets the header text and color. Every such
                // record is then added as an entry.
                if (DictoneryUtils.tryGetInt(dict,_AdsType) == 3)
                {
                    //header data
                    if (wd.moreButtonData.moreElements.Count == 0)
                    {
                        wd.setMoreData(dict,wd.moreButtonData);
                    }
                    //more app data
                    wd.addMoreElement(dict,wd.moreButtonData);
                }
            }
            else if (displayType == 3)
            {
                wd.HandleDT_3(dict);
            }
            else if (displayType == 5)
            {
				// 5 and 6 each add one entry to the banner or interstitial data created at the top
				// of Parse.
				wd.AddPRIDALINBanner(dict);
            }
            else if (displayType == 6)
            {
				wd.AddPRIDALINInterstitial(dict);
            }
        }
    }
	
	/// <summary>
	/// Copies the banner image URL, store URL and display interval from one record; a missing
	/// interval becomes -999.
	/// </summary>
	public void AddPRIDALINBanner(Dictionary<string,object> dict)
	{
		PRIDALINBanner banner = new PRIDALINBanner();
		
		banner.BannerAdUrl = DictoneryUtils.tryGetString( dict, _BannerAdUrl);
        banner.StoreURL = DictoneryUtils.tryGetString( dict, _StoreURL);
		banner.IntervalMiliseconds = DictoneryUtils.tryGetInt(dict,_IntervalMiliseconds);
		
		bannerData.AddBanner(banner);
	}
	
	/// <summary>
	/// Copies the store and image URLs of one interstitial record into a new entry.
	/// </summary>
	public void AddPRIDALINInterstitial(Dictionary<string,object> dict)
	{
		PRIDALINInterstitial interstetial = new PRIDALINInterstitial();
		interstetial.storeURL = DictoneryUtils.tryGetString(dict,_StoreURL);
		interstetial.imageUrl = DictoneryUtils.tryGetString(dict,_ImageURL);
	   
	   	interstitialData.AddPRIDALINInterstitial(interstetial);
		
	}
	

    /// <summary>
    /// Reads the global banner and interstitial ad types and the interstitial interval.
    /// loadFirstTime is true only for the exact lowercase string true.
    /// </summary>
    public void HandleDT_Minus3(Dictionary<string, object> dict)
    {
        bannerData.adType = DictoneryUtils.tryGetInt(dict, _BannerAdsType);
        interstitialData.AdType = DictoneryUtils.tryGetInt(dict, _InterstitialAdsType);
        interstitialData.loadFirstTime = DictoneryUtils.tryGetString(dict, _IsLoadFirstTime).Equals("true");
        interstitialData.refreshRate = DictoneryUtils.tryGetInt(dict, _IntervalMiliseconds);
    }

    /// <summary>
    /// Game-start slot. Type 1 adds one AlertData. Type 2 appends each record's image and store URL
    /// to a single ImagePopUpData. Type 4 keeps one DoublePopupData whose styling comes from the
    /// first record, and each record adds one ad to it. A second type-1 record for this slot calls
    /// Dictionary.Add with an existing key, which throws.
    /// </summary>
    public void HandleDT_1(Dictionary<string, object> dict)
    {
        int adType = DictoneryUtils.tryGetInt(dict, _AdsType);
        // Stored before branching, so a record of an unhandled type still overwrites the slot
        // type.
        gameStartAdType = adType;
        if (adType == 1)
        {
            AlertData newData = new AlertData();
            SetAlertData(dict,newData);
            OtherAds.Add(_START, newData);
        }
        else if (adType == 2)
        {
            if (OtherAds.ContainsKey(_START))
            {
                ImagePopUpData data = OtherAds[_START] as ImagePopUpData;
                SetImagePopupData(dict, data);
            }
            else
            {
                ImagePopUpData data = new ImagePopUpData();
                SetImagePopupData(dict, data);
                OtherAds.Add(_START, data);
            }
        }
        else if (adType == 4)
        {
            if (OtherAds.ContainsKey(_START))
            {
                DoublePopupData data = OtherAds[_START] as DoublePopupData;
                addDoublePopupAd(dict, data);
            }
            else
            {
                DoublePopupData data = new DoublePopupData();
				SetDoublePopupData(dict, data);
                addDoublePopupAd(dict, data);
                OtherAds.Add(_START, data);
            }
        }
    }

    /// <summary>
    /// Exit slot; follows the same rules as HandleDT_1, using EXIT and exitAdType.
    /// </summary>
    public void HandleDT_Minus2(Dictionary<string, object> dict)
    {
        int adType = DictoneryUtils.tryGetInt(dict, _AdsType);
        exitAdType = adType;
        if (adType == 1)
        {
            AlertData newData = new AlertData();
            SetAlertData(dict,newData);
            OtherAds.Add(_EXIT, newData);
        }
        else if (adType == 2)
        {
            if (OtherAds.ContainsKey(_EXIT))
            {
                ImagePopUpData data = OtherAds[_EXIT] as ImagePopUpData;
                SetImagePopupData(dict, data);
            }
            else
            {
                ImagePopUpData data = new ImagePopUpData();
                SetImagePopupData(dict, data);
                OtherAds.Add(_EXIT, data);
            }
        }
        else if (adType == 4)
        {
            if (OtherAds.ContainsKey(_EXIT))
            {
                DoublePopupData data = OtherAds[_EXIT] as DoublePopupData;
                addDoublePopupAd(dict, data);
            }
            else
            {
                DoublePopupData data = new DoublePopupData();
				SetDoublePopupData(dict, data);
                addDoublePopupAd(dict, data);
                OtherAds.Add(_EXIT, data);
            }
        }
    }

    /// <summary>
    /// Home slot; follows the same rules as HandleDT_1, using HOME and homeAdType.
    /// </summary>
    public void HandleDT_3(Dictionary<string, object> dict)
    {
        int adType = DictoneryUtils.tryGetInt(dict, _AdsType);
        homeAdType = adType;
        if (adType == 1)
        {
            AlertData newData = new AlertData();
            SetAlertData(dict,newData);
            OtherAds.Add(_HOME, newData);
        }
        else if (adType == 2)
        {
            if (OtherAds.ContainsKey(_HOME))
            {
                ImagePopUpData data = OtherAds[_HOME] as ImagePopUpData;
                SetImagePopupData(dict, data);
            }
            else
            {
                ImagePopUpData data = new ImagePopUpData();
                SetImagePopupData(dict, data);
                OtherAds.Add(_HOME, data);
            }
        }
        else if (adType == 4)
        {
            if (OtherAds.ContainsKey(_HOME))
            {
                DoublePopupData data = OtherAds[_HOME] as DoublePopupData;
                addDoublePopupAd(dict, data);
            }
            else
            {
                DoublePopupData data = new DoublePopupData();
				SetDoublePopupData(dict, data);
                addDoublePopupAd(dict, data);
                OtherAds.Add(_HOME, data);
            }
        }
    }

    /// <summary>
    /// Sets the more-games header text and background text color from one record.
    /// </summary>
    public void setMoreData(Dictionary<string, object> dict, MoreData m)
    {
		Debug.Log(m.GetHashCode());
		m.headerText = DictoneryUtils.tryGetString(dict,_HeaderText);
		m.bgTextColor = ColorUtils.ColorFromHash(DictoneryUtils.tryGetString(dict,_BackgroundTextColor));
    }

    /// <summary>
    /// A record with a non-null BannerImageURL becomes a banner element. Any other record,
    /// including one whose key is present with a null value, becomes a game entry with name,
    /// package, icon and store link.
    /// </summary>
    public void addMoreElement(Dictionary<string, object> dict, MoreData m)
    {
		
		string url = DictoneryUtils.tryGetString(dict,_BannerImageURL);
		if(url != null)
		{
			MoreBannerElement more = new MoreBannerElement();
			more.url = url;
			m.AddMoreBannerElement(more);
		}
		else
		{
			MoreElement more = new MoreElement();
			more.GameName = DictoneryUtils.tryGetString(dict,_GameName);
			more.package = DictoneryUtils.tryGetString(dict,_PackageName);
			more.iconUrl = DictoneryUtils.tryGetString(dict,_ImageLogoURL);
			more.storeUrl = DictoneryUtils.tryGetString(dict,_StoreURL);
			m.AddMoreElememt(more);
		}
    }

    /// <summary>
    /// Fills every alert field from one record. Colors are converted from their string form by
    /// ColorUtils.ColorFromHash, and missing keys pass null through.
    /// </summary>
    public void SetAlertData(Dictionary<string, object> dict, AlertData alertData)
    {
        alertData.buttonColor = ColorUtils.ColorFromHash(DictoneryUtils.tryGetString(dict,_ButtonColor));
		alertData.buttonTextColor = ColorUtils.ColorFromHash(DictoneryUtils.tryGetString(dict,_ButtonTextColor));
		alertData.headerColor = ColorUtils.ColorFromHash(DictoneryUtils.tryGetString(dict,_HeaderColor));
		alertData.headerTextColor = ColorUtils.ColorFromHash(DictoneryUtils.tryGetString(dict,_HeaderTextColor));
		alertData.headerText = DictoneryUtils.tryGetString(dict,_HeaderText);
		alertData.backGroundColor = ColorUtils.ColorFromHash(DictoneryUtils.tryGetString(dict,_BackgroundColor));
		alertData.backGroundTextColor = ColorUtils.ColorFromHash(DictoneryUtils.tryGetString(dict,_BackgroundTextColor));
		alertData.gameName = DictoneryUtils.tryGetString(dict,_GameName);
		alertData.package = DictoneryUtils.tryGetString(dict,_PackageName);
		alertData.backGroundMessage = DictoneryUtils.tryGetString(dict,_BackgroundMessage);
		alertData.url = DictoneryUtils.tryGetString(dict,_StoreURL);
		// The button text goes through setButtonText instead of a direct field assignment.
		alertData.setButtonText(DictoneryUtils.tryGetString(dict,_ButtonText));
    }

    /// <summary>
    /// Adds to imageUrls and urls together so both lists stay index-aligned, one pair per record;
    /// missing fields add null.
    /// </summary>
    public void SetImagePopupData(Dictionary<string, object> dict, ImagePopUpData data)
    {
		data.imageUrls.Add(DictoneryUtils.tryGetString(dict,_ImageURL));
		data.urls.Add(DictoneryUtils.tryGetString(dict,_StoreURL));
    }
	
	/// <summary>
	/// Shared styling for a double popup, applied only when the slot's DoublePopupData is first
	/// created.
	/// </summary>
	public void SetDoublePopupData(Dictionary<string,object> dict,DoublePopupData data)
	{
		data.buttonColor = ColorUtils.ColorFromHash(DictoneryUtils.tryGetString(dict,_ButtonColor));
		data.headerColor = ColorUtils.ColorFromHash(DictoneryUtils.tryGetString(dict,_HeaderColor));
		data.buttonTextColor = ColorUtils.ColorFromHash(DictoneryUtils.tryGetString(dict,_ButtonTextColor));
		data.headerText = DictoneryUtils.tryGetString(dict,_HeaderText);
		data.buttonText = DictoneryUtils.tryGetString(dict,_ButtonText);
	}

    /// <summary>
    /// Builds one entry from the record's icon, name, store URL and package and appends it to
    /// data.ads.
    /// </summary>
    public void addDoublePopupAd(Dictionary<string, object> dict,DoublePopupData data)
    {
		DoublePopupAd popAd = new DoublePopupAd();
		popAd.iconUrl = DictoneryUtils.tryGetString(dict,_ImageLogoURL);
		popAd.gamename = DictoneryUtils.tryGetString(dict,_GameName);
		popAd.url = DictoneryUtils.tryGetString(dict,_StoreURL);
		popAd.package = DictoneryUtils.tryGetString(dict,_PackageName);
		Debug.LogWarning("Adding "+popAd.gamename);
		data.ads.Add(popAd);
    }

	/// <summary>
	/// The accessors return the current objects, which Parse replaces for banner and interstitial
	/// data on each call.
	/// </summary>
	public BannerAdData getBannerAdData()
	{
		return bannerData;
	}
	
	public InterstitialAdData getInterstitialAdData()
	{
		return interstitialData;
	}
	
	public MoreData getMoreButtonData()
	{
		return moreButtonData;
	}
}
