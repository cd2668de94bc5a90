/*
 * Shows the signed-in player's name and account in two scene labels, and starts a Google Play
 * connection when clicked. Handlers registered in Start update the labels on connect and
 * disconnect events, and OnDestroy removes them again.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PlayServiceBaglaButton : MonoBehaviour, IPointerClickHandler
{
    private Text infoAdsoyad;
    private Text infoMail;
    private void Start()
    {
        // Both lookups need active objects with these exact names, because GameObject.Find returns
        // null otherwise and GetComponent then throws.
        infoAdsoyad = GameObject.Find("InfoName").GetComponent<Text>();
        infoMail = GameObject.Find("InfoMail").GetComponent<Text>();

        GooglePlayConnection.ActionPlayerConnected += OnPlayerConnected;
        GooglePlayConnection.ActionPlayerDisconnected += OnPlayerDisconnected;
    }

    private void OnDestroy()
    {
        // The handlers are taken off the static events so that later events no longer reach this
        // destroyed component's labels.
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
        infoMail.text      = "("+ GooglePlayManager.Instance.currentAccount+ ")";
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED)
        {
            OnPlayerConnected();
        }

        if (GooglePlayConnection.State != GPConnectionState.STATE_CONNECTED)
        {
            GooglePlayConnection.Instance.Connect();
        }
    }
}
