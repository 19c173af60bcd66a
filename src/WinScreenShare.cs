/*
 * Sets up the Facebook plugin with publish permissions at start. A touch that begins on this GUI
 * texture starts a coroutine that captures the screen as a PNG, posts it, and then hides the
 * button.
 */
using UnityEngine;
using System.Collections;

public class WinScreenShare : MonoBehaviour {

    private static string[] permissions = new string[] {"publish_stream","manage_pages","publish_actions"};

	void Start () {
		FacebookUnityPlugin.EnableLog();
		FacebookUnityPlugin.Init ("YOUR_FACEBOOK_APP_ID", permissions);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount > 0)
		{
			if(guiTexture.HitTest(Input.GetTouch(0).position))
			{
				if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					StartCoroutine("PostPhoto");
				}
			}
		}
	}

    private IEnumerator PostPhoto()
    {
        // The screen is read only after the frame has finished rendering, so the capture holds the
        // complete image.
        yield return new WaitForEndOfFrame();
        Texture2D tex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        tex.Apply();

        byte[] bytes = tex.EncodeToPNG();

        FacebookUnityPlugin.PostPhoto(bytes);

        guiTexture.gameObject.SetActive(false);
    }
}
