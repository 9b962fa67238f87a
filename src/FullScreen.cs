using UnityEngine;

public class FullScreen : MonoBehaviour {

    public GUITexture backend_texture;

    // Use this for initialization
    void Start()
    {        
        // Pixel inset covers the whole screen at Start only. A later resolution change is not
        // followed.
        backend_texture.pixelInset = 
                        new Rect(0f, 0f, Screen.width, Screen.height);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
