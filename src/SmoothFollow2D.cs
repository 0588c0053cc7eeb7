/*
 * Eases this object's x and y toward the target's position every frame with SmoothDamp, keeping
 * its own z.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollow2D : MonoBehaviour
{
    public Transform target;
    public float smoothTime = 0.3F;
    private Transform thisTransform;
    /// <summary>
    /// Per-axis speed that SmoothDamp carries between frames and updates each call.
    /// </summary>
    private Vector2 velocity;

    private void Start()
    {
        // Caches the transform once; target must be assigned before Update runs.
        thisTransform = transform;
    }

    private void Update()
    {
// update position
        var newPos = new Vector2(Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime),
            Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime));
        // Z is kept from the current position, so the follow stays in its own depth plane.
        thisTransform.position = new Vector3(newPos.x, newPos.y, thisTransform.position.z);
    }
}
