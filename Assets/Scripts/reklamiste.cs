using UnityEngine;

public class reklamiste : MonoBehaviour {
    int carp;
   public static GoogleMobileAds.Api.InterstitialAd reklamObjesi;
       
	// Use this for initialization
	void Start () {
        try
        {
            // A missing key gives 1, so the first run counts as an ad play.
            carp = PlayerPrefs.GetInt("carpmacar", 1);
        }
        catch (System.Exception)
        {
            
            carp = 1;
        }
        // The ad is loaded only on counts 1, 3, 6 and 9. It is kept static but not shown here.
        if (carp == 1 || carp == 3 || carp == 6 || carp == 9)
        {

            // The ad of an earlier load is released before a new one takes its place.
            if (reklamObjesi != null)
                reklamObjesi.Destroy();
            reklamObjesi = new GoogleMobileAds.Api.InterstitialAd("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
            GoogleMobileAds.Api.AdRequest istek = new GoogleMobileAds.Api.AdRequest.Builder().Build();
            reklamObjesi.LoadAd(istek);
        }
       
       
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
