/*
 * Supplies SVG backgrounds from the images array, at random or in round-robin order that GotoStart
 * rewinds; a null or empty array yields null.
 */
using UnityEngine;
using SVGImporter;

public class BackgroundManager : MonoBehaviour {

    public SVGAsset[] images;
    int mLastIndex = 0;

    public SVGAsset getRandomBackground() {

        if (images != null && images.Length > 0)
            return images[Random.Range(0, images.Length)];
        return null;
    }

    public SVGAsset getNextBackground()
    {
        if (images != null && images.Length > 0)
        {
            SVGAsset item = images[mLastIndex];
            mLastIndex++;
            // With three images, calls return entries 0, 1, 2, then 0 again.
            if (mLastIndex >= images.Length)
            {
                mLastIndex = 0;
            }
            return item;
        }
        return null;
    }

    public void GotoStart()
    {
        mLastIndex = 0;
    }

}
