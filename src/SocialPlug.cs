using UnityEngine;
using System.Collections;

public class SocialPlug : MonoBehaviour {
	/// <summary>
	/// Stops a second share from starting while one is still pending.
	/// </summary>
	private bool isProcessing;
	private const string Address = "http://twitter.com/intent/tweet";

	private string AndroidBundleID="com.example.physicsdrop";
	private string iTunesIDNumber="YOUR_ITUNES_APP_ID";
	private string AppName= "Physics Drop";



	public void ShareButton(){
		if(!isProcessing) StartCoroutine (ShareScreenshot());
	}
	
	public IEnumerator ShareScreenshot()		{
			isProcessing=true;			
			// Waits for the frame to finish rendering before sharing.
			yield return new WaitForEndOfFrame ();
			
			// Uses Android intents, so this is skipped in the editor and only works on Android
			// builds.
			if(!Application.isEditor){
				//Create an AndroidJavaClass and AndroidJavaObject to communicate with the Intent Plugin we built
				AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
				AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
				
				//Call setAction to signal we want to send something
				intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));
				//Call putExtra to specify the type of data we want to share, in this case Text.
				intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"), "You should try '"+ AppName +  "' on Google Play https://play.google.com/store/apps/details?id=" + AndroidBundleID);
				//Call setType to set the type of the shared data
				intentObject.Call<AndroidJavaObject> ("setType", "text/plain");
				
				//Create an Unity AndroidJavaClass for UnityPlayer so we can access our current activity from the Intent Plugin
				AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
				//Get our Current Unity Activity
				AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
				//Call the StartActivity method to use our Java plugin and pass in the intent we've made
				currentActivity.Call ("startActivity", intentObject);			
			}		
			// Cleared after the intent is sent, so the button works again.
			isProcessing=false;
		}

	/// <summary>
	/// Opens a prefilled tweet with the store link, each query value URL escaped.
	/// </summary>
	public void Sharetweet () 
	{ 
		Application.OpenURL(Address+    "?text="  + WWW.EscapeURL("Come check out '" + AppName + "' on Google Play https://play.google.com/store/apps/details?id=" + AndroidBundleID)        +
		"&url="   + WWW.EscapeURL("\t") +
		"&related="   + WWW.EscapeURL("\t")+
		"&lang="  + WWW.EscapeURL("en")); 
	}


	/// <summary>
	/// The market scheme opens the Play Store app directly, so this only works where that app is
	/// installed.
	/// </summary>
	public void RateButton(){
					Application.OpenURL("market://details?id=" + AndroidBundleID);
				}

}
