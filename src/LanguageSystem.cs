/*
 * Localizes one label. Each frame it reads the "Language" preference from PlayerPrefs and fills
 * every hidden phrase field with the English or Turkish text. It then writes the one phrase chosen
 * by the String key into the label on the same GameObject. Menu keys go to a UI Text component and
 * in-game keys go to a TextMesh. Start stores a default of "EN" so that a first run has a language
 * before Update reads it.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageSystem : MonoBehaviour 
{
	/// <summary>
	/// Key chosen in the Inspector that picks the phrase this label shows, for example "Settings"
	/// or "Paused". It must equal one of the literals compared in Update exactly, case included, or
	/// the label is never written.
	/// </summary>
	public string String;
	public string Textz;
	
	/// <summary>
	/// Copied from the preference each frame. It keeps its previous value when the preference is
	/// neither "EN" nor "TR".
	/// </summary>
	[HideInInspector]
	public string Language;
	
	/// <summary>
	/// Names of the two languages in the current language, so a language picker shows "English" and
	/// "Turkish" or "İngilizce" and "Türkçe".
	/// </summary>
	[HideInInspector]
	public string LanguageEN;
	[HideInInspector]
	public string LanguageTR;
	
	/// <summary>
	/// Update reassigns all of these phrase fields every frame, so a value set anywhere else lasts
	/// only until the next frame.
	/// </summary>
	[HideInInspector]
	public string settings;
	[HideInInspector]
	public string account;
	[HideInInspector]
	public string lblLanguage;
	[HideInInspector]
	public string audio;
	
	[HideInInspector]
	public string connect;
	[HideInInspector]
	public string disconnect;
	
	[HideInInspector]
	public string singlePlayer;
	[HideInInspector]
	public string multiPlayer;
	[HideInInspector]
	public string autoMatch;
	[HideInInspector]
	public string inviteFriends;
	[HideInInspector]
	public string score;
	[HideInInspector]
	public string comingsoon;
	[HideInInspector]
	public string sooninfo;
	
	/// <summary>
	/// From here down, the phrases are written to a TextMesh rather than to a UI Text.
	/// </summary>
	[HideInInspector]
	public string score2;
	[HideInInspector]
	public string level;
	
	[HideInInspector]
	public string resume;
	[HideInInspector]
	public string paused;
	[HideInInspector]
	public string menu;
	
	[HideInInspector]
	public string continuez;
	[HideInInspector]
	public string again;

	/// <summary>
	/// Runs before this object's first Update, so the "EN" default exists by the time Update reads
	/// the key. A language the player already chose is left unchanged.
	/// </summary>
	void Start () 
	{
		if(!PlayerPrefs.HasKey("Language"))
		{
			PlayerPrefs.SetString("Language","EN");
		}
	}

	// Update is called once per frame
	void Update () 
	{
		// At most one of these two checks can match. Any other stored value leaves Language as it
		// was.
		if(PlayerPrefs.GetString ("Language")=="EN")
		{
			Language = "EN";
		}
		if(PlayerPrefs.GetString ("Language")=="TR")
		{
			Language = "TR";
		}
		
		// Every phrase field is assigned and its key compared in each frame. Only the entry whose
		// key equals String writes to a component, and that label is rewritten every frame even
		// when nothing has changed.
		if(Language == "EN")
		{
			LanguageEN = "English";
			if(String=="English")
			{
				// Keys that use a UI Text need that component on this GameObject. Without one,
				// GetComponent returns null and the assignment throws.
				Text MyText = GetComponent<Text>();
				MyText.text = LanguageEN;
			}
			
			LanguageTR = "Turkish";
			if(String=="Turkish")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = LanguageTR;
			}
	
			settings = "Settings";
			if(String=="Settings")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = settings;
			}
			
			account = "Account";
			if(String=="Account")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = account;
			}
			
			lblLanguage = "Language";
			if(String=="Language")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = lblLanguage;
			}
			
			audio = "Audio";
			if(String=="Audio")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = audio;
			}
			
			connect = "Connect";
			if(String=="Connect")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = connect;
			}
			
			disconnect = "Disconnect";
			if(String=="Disconnect")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = disconnect;
			}
			
			singlePlayer = "Single Player";
			if(String=="Single Player")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = singlePlayer;
			}
			
			multiPlayer = "Online Match";
			if(String=="Online Match")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = multiPlayer;
			}
			
			autoMatch = "Auto Match";
			if(String=="Auto Match")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = autoMatch;
			}
			
			inviteFriends = "Invite Friends";
			if(String=="Invite Friends")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = inviteFriends;
			}
			
			// Here the key and the shown text differ: key "Score" displays "- Score -", and key
			// "SoonInfo" displays a whole sentence.
			score = "- Score -";
			if(String=="Score")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = score;
			}
			
			comingsoon = "Coming Soon...";
			if(String=="Coming Soon")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = comingsoon;
			}
			
			sooninfo = "Multiplayer system is coming soon too thick in the following :)";
 			if(String=="SoonInfo")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = sooninfo;
			}

			score2 = "Score";
			if(String=="Score2")
			{
				// Keys from "Score2" onward need a TextMesh on this GameObject instead of a UI
				// Text.
				GetComponent<TextMesh>().text = score2;
			}
			
			level = "Level";
			if(String=="Level")
			{
				GetComponent<TextMesh>().text = level;
			}
			
			resume = "Resume";
			if(String=="Resume")
			{
				GetComponent<TextMesh>().text = resume;
			}
			
			menu = "Main Menu";
			if(String=="Menu")
			{
				GetComponent<TextMesh>().text = menu;
			}
			
			paused = "|..::: Paused :::..|";
			if(String=="Paused")
			{
				GetComponent<TextMesh>().text = paused;
			}
			
			continuez = "Continue..";
			if(String=="Continue")
			{
				GetComponent<TextMesh>().text = continuez;
			}
			
			again = "Again ?";
			if(String=="Again")
			{
				GetComponent<TextMesh>().text = again;
			}
		}
		
		// Mirrors the English branch key for key. A key added to one branch must also be added
		// here, or its label keeps the other language's text after a switch.
		if(Language == "TR")
		{
			LanguageEN = "İngilizce";
			if(String=="English")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = LanguageEN;
			}
			
			LanguageTR = "Türkçe";
			if(String=="Turkish")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = LanguageTR;
			}
	
			settings = "Ayarlar";
			if(String=="Settings")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = settings;
			}
			
			account = "Hesap";
			if(String=="Account")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = account;
			}
			
			lblLanguage = "Dil";
			if(String=="Language")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = lblLanguage;
			}
			
			audio = "Ses";
			if(String=="Audio")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = audio;
			}
			
			connect = "Bağla";
			if(String=="Connect")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = connect;
			}
			
			disconnect = "Bağlantıyı Kes";
			if(String=="Disconnect")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = disconnect;
			}
			
			singlePlayer = "Tek Kişilik";
			if(String=="Single Player")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = singlePlayer;
			}
			
			multiPlayer = "Çevrimiçi Oyna";
			if(String=="Online Match")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = multiPlayer;
			}
			
			autoMatch = "Oto Maç Bul";
			if(String=="Auto Match")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = autoMatch;
			}
			
			inviteFriends = "Arkadaşınla Maç";
			if(String=="Invite Friends")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = inviteFriends;
			}
			
			score = "- Skor -";
			if(String=="Score")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = score;
			}
			
			comingsoon = "Çok Yakında...";
			if(String=="Coming Soon")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = comingsoon;
			}
			
			sooninfo = "Multiplayer sisteme çok yakında eklenecektir takipte kalın :)";
 			if(String=="SoonInfo")
			{
				Text MyText = GetComponent<Text>();
				MyText.text = sooninfo;
			}
			
		    score2 = "Skor";
			if(String=="Score2")
			{
				GetComponent<TextMesh>().text = score2;
			}
			
			level = "Seviye";
			if(String=="Level")
			{
				GetComponent<TextMesh>().text = level;
			}
			
			resume = "Devam Et";
			if(String=="Resume")
			{
				GetComponent<TextMesh>().text = resume;
			}
			
			// Example: with String set to "Menu" and the preference set to "TR", this line sets
			// menu to "Ana Menu", and the TextMesh below shows it.
			menu = "Ana Menu";
			if(String=="Menu")
			{
				GetComponent<TextMesh>().text = menu;
			}
			
			paused = "|..::: Mola :::..|";
			if(String=="Paused")
			{
				GetComponent<TextMesh>().text = paused;
			}
			
			continuez = "Devam..";
			if(String=="Continue")
			{
				GetComponent<TextMesh>().text = continuez;
			}
			
			again = "Tekrar Oyna";
			if(String=="Again")
			{
				GetComponent<TextMesh>().text = again;
			}
		}
	}
}
