/*
 * Plays a four-step intro once BowHunterMemory's first-time flag is 1 and VersionChecker reports
 * parsing done with no update pending. Two screens slide in, then the tk2dCamera zooms in and back
 * out, and each step raises Fade.fadein when it ends. Screen_no holds the current step, and the
 * last step keeps setting Fade.fadeout and LogoSponsorScript.movieEnd.
 */
using UnityEngine;

public class IntroScreen : MonoBehaviour {

	public GameObject Screen1;
	public GameObject Screen2;
	public GameObject Screen3;
    public GameObject Screen4;
    public int Screen_no;

	void Start () {
        Screen1.SetActive(true);
        Screen2.SetActive(false);
        Screen3.SetActive(false);
        Screen4.SetActive(false);
        Screen_no = 1;
   }
	
	void Update () {
	    if (BowHunterMemory.GetFirstTimePlayed() == 1 && VersionChecker.parsingComplete && !VersionChecker.updateAvailable)
        {
            if (Screen_no == 1)
            {
                // Slides 0.5 units per frame, so its speed follows the frame rate; once x reaches
                // -70 the step advances, and because the blocks are plain ifs, step 2 begins in
                // that same frame.
                if (Screen1.transform.position.x < -70)
                {
                    Screen1.transform.position += new Vector3(0.5f, 0,0);
                }
                else
                {
                    Screen_no = 2; Fade.fadein = true;
                }
                Screen2.SetActive(false);
                Screen3.SetActive(false);
                Screen4.SetActive(false);
            }

            if (Screen_no == 2)
            {
                Screen1.SetActive(false);
                Screen2.SetActive(true);
                if (Screen2.transform.position.x > 61)
                {
                    Screen2.transform.position -= new Vector3(0.5f, 0, 0);
                }
                else
                {
                    Screen_no = 3; Fade.fadein = true;
                }

                Screen3.SetActive(false);
                Screen4.SetActive(false);
            }


            if (Screen_no == 3)
            {
                Screen1.SetActive(false);
                Screen2.SetActive(false);
                Screen3.SetActive(true);
                // Zooms in until the factor reaches 0.6, then hands over to step 4.
                if (GetComponent<tk2dCamera>().ZoomFactor < 0.6f)
                {
                    GetComponent<tk2dCamera>().ZoomFactor += Time.deltaTime / 15;
                }
                else
                {
                    Screen_no = 4; Fade.fadein = true;
                }
                Screen4.SetActive(false);
            }

            if (Screen_no == 4)
            {
                Screen1.SetActive(false);
                Screen2.SetActive(false);
                Screen3.SetActive(false);
                Screen4.SetActive(true);
                // Zoom moves by Time.deltaTime / 15, one unit per 15 seconds, so going from 0.6
                // down to 0.46 takes about 0.14 × 15 = 2.1 seconds.
                if (GetComponent<tk2dCamera>().ZoomFactor > 0.46f)
                {
                    GetComponent<tk2dCamera>().ZoomFactor -= Time.deltaTime / 15;
                }
                else
                {
                    Fade.fadeout = true;
                    LogoSponsorScript.movieEnd = true;
                }
            }
        }
    }
}
