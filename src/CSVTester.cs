/*
 * Parses a CSV asset on Start and draws its debug text on screen in every GUI pass. When the left
 * mouse button is held, K is pressed or TakeHiResShot is called, it renders the camera off screen
 * and saves the image as a PNG.
 */
using UnityEngine;
using System.IO;

public class CSVTester : MonoBehaviour 
{
	public TextAsset csv;
	
	string csvOutput;
	
		
	void Start () 
	{
		csvOutput = CSVReader.DebugOutputGrid(CSVReader.SplitCsvGrid(csv.text));
	}
	
	void Update()
	{
		// The flag is set on every frame the button is down, so holding it saves one shot per
		// frame.
		if(Input.GetMouseButton(0))
			takeHiResShot = true;
	}
	
	void OnGUI()
    {
        GUI.Label(new Rect(10,10,Screen.width-10,Screen.height-10), csvOutput);
    }
	

    bool takeHiResShot= false;

	public int resWidth = 2550; 
    public int resHeight = 3300;
	
    public static string ScreenShotName(int width, int height) {
        // Names are stamped to the second, so two shots in the same second share a path, and the
        // later write replaces the earlier file.
        return string.Format("{0}/screen_{1}x{2}_{3}.png", 
                             Application.dataPath,
                             width, height, 
                             System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
    }
	
	public void TakeHiResShot() {
        takeHiResShot = true;
    }

    void LateUpdate() {
        takeHiResShot |= Input.GetKeyDown("k");
        if (takeHiResShot) {
            RenderTexture rt = new RenderTexture(resWidth, resHeight, 24);
            camera.targetTexture = rt;
            Texture2D screenShot = new Texture2D(resWidth, resHeight, TextureFormat.ARGB32, false);
            camera.Render();
            // ReadPixels copies from the active render texture, so rt must be active here; both
            // references are cleared before rt is destroyed.
            RenderTexture.active = rt;
            screenShot.ReadPixels(new Rect(0, 0, resWidth, resHeight), 0, 0);
            camera.targetTexture = null;
            RenderTexture.active = null; // added to avoid errors
            Destroy(rt);
            byte[] bytes = screenShot.EncodeToPNG();
            Destroy(screenShot);
            string filename = ScreenShotName(resWidth, resHeight);
            System.IO.File.WriteAllBytes(filename, bytes);
            Debug.Log(string.Format("Took screenshot to: {0}", filename));
            Application.OpenURL(filename);
            takeHiResShot = false;
        }
    }
}
