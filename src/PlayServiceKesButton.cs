/*
 * Clears the default Google Plus account when clicked while connected, and mirrors the connection
 * state in two scene labels. Start subscribes the label handlers to the connect and disconnect
 * events and fills the labels at once if a connection already exists.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PlayServiceKesButton : AndroidNativeExampleBase, IPointerClickHandler
{
    private Text infoAdsoyad;
    private Text infoMail;
    private void Start()
    {
        infoAdsoyad = GameObject.Find("InfoName").GetComponent<Text>();
        infoMail = GameObject.Find("InfoMail").GetComponent<Text>();

        GooglePlayConnection.ActionPlayerConnected += OnPlayerConnected;
        GooglePlayConnection.ActionPlayerDisconnected += OnPlayerDisconnected;

        if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED)
        {
            OnPlayerConnected();
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Clicks made while not connected do nothing.
        if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED)
        {
            GooglePlusAPI.Instance.ClearDefaultAccount();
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

    private void OnPlayerConnected()
    {
        infoAdsoyad.text   = GooglePlayManager.Instance.player.name;
        infoMail.text      = "(" + GooglePlayManager.Instance.currentAccount+ ")";
    }

    private void OnPlayerDisconnected()
    {
        // On disconnect the name label shows a fixed message and the account label is emptied.
        infoAdsoyad.text   = "Hesap Bağlı Değil !";
        infoMail.text      = string.Empty;
    }
}
