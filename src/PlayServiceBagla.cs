/*
 * Keeps two scene text labels and a pair of buttons in step with the Google Play connection state.
 * Start finds the labels, subscribes to the connect and disconnect events, records a saved flag
 * and requests a connection if none exists. Update then polls the state every frame to refresh the
 * labels and choose which button is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayServiceBagla : AndroidNativeExampleBase
{
    public  GameObject   ButtonBag;
    public  GameObject   ButtonKes;
    private Text         infoAdsoyad;
    private Text         infoMail;

    private void Start ()
    {
        infoAdsoyad = GameObject.Find("InfoName").GetComponent<Text>();
        infoMail    = GameObject.Find("InfoMail").GetComponent<Text>();

        GooglePlayConnection.ActionPlayerConnected += OnPlayerConnected;
        GooglePlayConnection.ActionPlayerDisconnected += OnPlayerDisconnected;
        // The flag is created as "0" only on the first run, and an existing value is kept.
        if(!PlayerPrefs.HasKey("BallBagli"))
        {
            PlayerPrefs.SetString("BallBagli","0");
        }

        if (GooglePlayConnection.State != GPConnectionState.STATE_CONNECTED)
        {
            GooglePlayConnection.Instance.Connect();
            // The flag becomes "1" as soon as the connection is requested, without waiting for a
            // connect event.
            PlayerPrefs.SetString("BallBagli","1");
        }
    }

    private void OnDestroy()
    {
        if (!GooglePlayConnection.IsDestroyed)
        {
            GooglePlayConnection.ActionPlayerConnected -= OnPlayerConnected;
            GooglePlayConnection.ActionPlayerDisconnected -= OnPlayerDisconnected;
        }
    }

    private void OnPlayerDisconnected()
    {
        infoAdsoyad.text   = "Hesap Bağlı Değil !";
        infoMail.text      = string.Empty;
    }

    private void OnPlayerConnected()
    {
        infoAdsoyad.text   = GooglePlayManager.Instance.player.name;
        infoMail.text      = "(" + GooglePlayManager.Instance.currentAccount+ ")";
    }
    
	private void Update ()
	{
	    if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED)
	    {
	        OnPlayerConnected();
	    }

	    // Exactly one of the two buttons is active: ButtonKes while connected and ButtonBag
	    // otherwise.
	    if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED)
	    {
	        ButtonKes.active = true;
	        ButtonBag.active = false;
	    }
	    else
	    {
            ButtonKes.active = false;
            ButtonBag.active = true;
	    }
	}
}
