using UnityEngine;

public class Fading : MonoBehaviour {
    public float fadeSpeed = 0.8f;
    private int drawDepth = -1000;
    /// <summary>
    /// Starting fully opaque with fadeDir -1 makes each scene fade in from the overlay.
    /// </summary>
    private float alpha = 1f;
    private int fadeDir = -1;
    public Texture2D fadeOutTexture; // texture that will overlay the screen. This can be a black image or a loading graphic

  
    void OnGUI() {
        // Alpha moves fadeSpeed per second. At 0.8, a full fade takes 1.25 s.
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        // force (clamp) the number between 0 and 1 because GUI.color uses alpha values between 0 and 1
        alpha = Mathf.Clamp01(alpha);
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha); // set the alpha value
        GUI.depth = drawDepth; // make the black texture render on top (drawn last)
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture); // draw the texture to fit the entire screen area
        Debug.Log(alpha);
    }

    /// <summary>
    /// -1 lowers alpha (fade in) and 1 raises it (fade out). Any larger value also multiplies the
    /// speed.
    /// </summary>
    public float BeginFade(int direction) {
        Debug.Log("starting to fade");
        fadeDir = direction;	// direction of the Fade
        return (fadeSpeed); //returns the speed of animation
    }

    void OnLevelWasLoaded() {
        BeginFade(-1);  //call the fade in function
    }
}
