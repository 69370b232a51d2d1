/*
 * Sets the main camera's viewport rectangle from the screen's aspect ratio once, at start. The
 * width-to-height ratio is turned into text, cut to its first four characters and compared against
 * a fixed table of ratios formatted the same way, with separate tables for portrait and landscape.
 * A match picks a hard-coded viewport size and offsets it by the gap between the screen ratio and
 * a 9:16 or 16:9 reference. A screen that matches no entry keeps the camera rect it already had.
 */
using UnityEngine;

public class FixedRatio : MonoBehaviour
{

    float targetWidth = 0;
    float targetHeight = 0;
    public Camera mainCamera;
    // Use this for initialization
    void Start()
    {
        ComputeSize();

    }


    void ComputeSize()
    {


        // Read once in Start, so a later resolution or orientation change has no effect unless
        // ComputeSize runs again.
        targetHeight = Screen.height;
        targetWidth = Screen.width;
        // A square screen, where width equals height, goes to the landscape branch.
        if (targetWidth < targetHeight)
        {
            // 2:3 = 0.66
            string textWidthHeight1 = (((float)2) / ((float)3)).ToString();
            // 10:16 = 0.625
            string textWidthHeight2 = (((float)10) / ((float)16)).ToString();
            // 720x1280 = 0.5625 (720/1280)
            string textWidthHeight3 = (((float)9) / ((float)16)).ToString();
            // 768x1024 = 0.75 (768/1024)
            string textWidthHeight4 = (((float)3) / ((float)4)).ToString();

            // 600 x 1024 = 0.586 (600/1024)
            string textWidthHeight5 = (((float)600) / ((float)1024)).ToString();

            // 12:20 = 0.6
            string textWidthHeight6 = (((float)12) / ((float)20)).ToString();

            string textWidthHeight7 = "0.74";

            string textWidthHeight8 = "0.59";


            // Truncating to four characters keeps two decimals without rounding, e.g. 9/16 =
            // 0.5625 becomes "0.56" and 2/3 = 0.6666667 becomes "0.66". The computed entries and
            // the screen ratio are both formatted with the current culture.
            textWidthHeight1 = textWidthHeight1.Substring(0, 4);
            textWidthHeight2 = textWidthHeight2.Substring(0, 4);
            textWidthHeight3 = textWidthHeight3.Substring(0, 4);
            textWidthHeight4 = textWidthHeight4.Substring(0, 4);
            textWidthHeight5 = textWidthHeight5.Substring(0, 4);
            // 12/20 = 0.6 prints as "0.6", only three characters, so it is cut only if longer.
            if (textWidthHeight6.Length > 3)
            {
                textWidthHeight6 = textWidthHeight6.Substring(0, 4);
            }


            // 9:16
            float hdvt = ((float)9) / ((float)16);
            // Screen ratio expressed as a multiple of 9:16; e.g. 1080x1920 gives 0.5625 / 0.5625 =
            // 1.
            float targetHdvt = targetWidth / targetHeight / hdvt;
            string originalTextWidthHeight = ((float)targetWidth / (float)targetHeight).ToString();
            if (originalTextWidthHeight.Length > 3)
            {
                originalTextWidthHeight = originalTextWidthHeight.Substring(0, 4);
            }
            // 0.1:1 / 2 = 0.05:1
            float fchdvt = (targetHdvt - 1) / 2;

            // game ratio is 2:3 0.66
            if (originalTextWidthHeight.Equals(textWidthHeight1))
            {
                mainCamera.rect = new Rect(fchdvt, 0, 0.84f, 1);
            }
            // camera ratio is 0.625 when game ratio is 10:16 0.625
            else if (originalTextWidthHeight.Equals(textWidthHeight2))
            {
                mainCamera.rect = new Rect(fchdvt, 0, 0.89f, 1);
            }

            else if (originalTextWidthHeight.Equals(textWidthHeight3))
            {
                // 1080x1920 gives "0.56", matching the 9:16 entry, and with an offset of 0 the
                // viewport becomes (0, 0, 0.99, 1).
                mainCamera.rect = new Rect(fchdvt, 0, 0.99f, 1);
            }
            // camera ratio is 0.75 when game ratio is 3:4 0.75
            else if (originalTextWidthHeight.Equals(textWidthHeight4) || originalTextWidthHeight.Equals(textWidthHeight7))
            {
                // 768x1024 gives "0.75", matching the 3:4 entry, so the viewport is about (0.167,
                // 0, 0.75, 1); the literal "0.74" sends ratios that truncate to 0.74 here too.
                mainCamera.rect = new Rect(fchdvt, 0, 0.75f, 1);
            }
            // game ratio is 600x1024 0.586
            else if (originalTextWidthHeight.Equals(textWidthHeight5))
            {
                mainCamera.rect = new Rect(fchdvt, 0, 0.95f, 1);
            }
            // game ratio is 12:20 0.6
            else if (originalTextWidthHeight.Equals(textWidthHeight6) || originalTextWidthHeight.Equals(textWidthHeight8))
            {
                mainCamera.rect = new Rect(fchdvt, 0, 0.93f, 1);
            }
        }
        else
        {
            string textWidthHeight1 = (((float)3) / ((float)2)).ToString();
            // 16:10 = 1.6
            string textWidthHeight27 = (((float)16) / ((float)10)).ToString();
            // 1280x720 = 1.77 (1280/720) //Landscape
            string textWidthHeight32 = (((float)16) / ((float)9)).ToString();
            // 1024x768 = 1.33 (1024/768) //Landscape
            string textWidthHeight28 = (((float)4) / ((float)3)).ToString();
            // 1024x600 = 1.70 (1024/600) //Landscape
            string textWidthHeight31 = (((float)1024) / ((float)600)).ToString();

            // 20:12 = 1.66
            string textWidthHeight29 = (((float)20) / ((float)12)).ToString();

            string textWidthHeight30 = "1.59";

            string textWidthHeight33 = "1.50";

            float hdvt = ((float)16) / ((float)9);
            float targetHdvt = targetWidth / targetHeight / hdvt;

            // 3/2 prints as "1.5", three characters, so it stays "1.5" and matches an exact 3:2
            // screen, while the "1.50" literal catches ratios such as 1.503 that truncate to it.
            if (textWidthHeight1.Length > 3)
            {
                textWidthHeight1 = textWidthHeight1.Substring(0, 4);
            }
            if (textWidthHeight27.Length > 3)
            {
                textWidthHeight27 = textWidthHeight27.Substring(0, 4);
            }
            if (textWidthHeight32.Length > 3)
            {
                textWidthHeight32 = textWidthHeight32.Substring(0, 4);
            }
            if (textWidthHeight28.Length > 3)
            {
                textWidthHeight28 = textWidthHeight28.Substring(0, 4);
            }
            if (textWidthHeight31.Length > 3)
            {
                textWidthHeight31 = textWidthHeight31.Substring(0, 4);
            }
            if (textWidthHeight29.Length > 3)
            {
                textWidthHeight29 = textWidthHeight29.Substring(0, 4);
            }

            string originalTextWidthHeight = (targetWidth / targetHeight).ToString();

            if (originalTextWidthHeight.Length > 3)
            {
                originalTextWidthHeight = originalTextWidthHeight.Substring(0, 4);
            }

            // 0.1:1 / 2 = 0.05:1
            float fchdvt = (1 - targetHdvt) / 2;

            // camera ratio is 1.5 when game ratio is 3:2 1.5
            if (originalTextWidthHeight.Equals(textWidthHeight1) || originalTextWidthHeight.Equals(textWidthHeight33))
            {
                mainCamera.rect = new Rect(0, fchdvt, 1, 0.845f);
            }
            // camera ratio is 1.6 when game ratio is 16:10 1.6
            else if (originalTextWidthHeight.Equals(textWidthHeight27) || originalTextWidthHeight.Equals(textWidthHeight30))
            {
                mainCamera.rect = new Rect(0, fchdvt, 1, 0.9f);
            }

            else if (originalTextWidthHeight.Equals(textWidthHeight32))
            {
                // 1920x1080 gives "1.77", matching 16:9, with an offset of 0, so the camera fills
                // the whole screen.
                mainCamera.rect = new Rect(0, fchdvt, 1, 1f);
            }
            // camera ratio is 1.3 when game ratio is 1024x768 1.3
            else if (originalTextWidthHeight.Equals(textWidthHeight28))
            {
                mainCamera.rect = new Rect(0, fchdvt, 1, 0.745f);

            }
            else if (originalTextWidthHeight.Equals(textWidthHeight31))
            {
                mainCamera.rect = new Rect(0, fchdvt, 1, 0.95f);

            }
            else if (originalTextWidthHeight.Equals(textWidthHeight29))
            {
                mainCamera.rect = new Rect(0, fchdvt, 1, 0.94f);
            }
        }
    }

    void Update()
    {

    }
}
