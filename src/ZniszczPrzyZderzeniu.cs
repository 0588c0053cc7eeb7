/*
 * Shrinks and then destroys this object after it hits an object named Terrain; a hit on one named
 * Horse plays sound, slows the PoseLib animation and darkens the fog.
 */
using System;
using UnityEngine;

[Serializable]
public class ZniszczPrzyZderzeniu : MonoBehaviour
{
    /// <summary>
    /// Once set, this flag stays true, and FixedUpdate keeps shrinking the object.
    /// </summary>
    public bool kurczenie;

    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.name == "Terrain") kurczenie = true;
        if (col.gameObject.name == "Horse")
        {
            col.gameObject.GetComponentInChildren<AudioSource>().Play();
            col.gameObject.GetComponentInParent<Animation>()["PoseLib"].speed = 0.46F;
            // Each Horse hit lowers fog green and blue by 0.001 and raises density, while both
            // channels exceed 0.001.
            if ((RenderSettings.fogColor.g > 0.001F) && (RenderSettings.fogColor.b > 0.001F))
            {
                var fog = RenderSettings.fogColor;
                fog.g -= 0.001F;
                fog.b -= 0.001F;
                RenderSettings.fogColor = fog;
                RenderSettings.fogDensity += 0.0001F;
            }

            // Gravity is changed only after green has dropped below 0.01.
            if (RenderSettings.fogColor.g < 0.01F)
                Physics.gravity = new Vector3(0, -7, 0);
        }
    }

    private void FixedUpdate()
    {
        if (kurczenie)
        {
            // With t = fixedDeltaTime/4 (0.005 at 0.02 s), each step removes 0.5% of the scale, so
            // the object shrinks geometrically.
            transform.localScale = Vector3.Lerp(transform.localScale, Vector3.zero,
                Time.fixedDeltaTime / 4);
            // Only x is checked for the 0.2 threshold.
            if (transform.localScale.x < 0.2F)
                Destroy(gameObject);
        }
    }
}
