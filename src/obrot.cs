/*
 * Rotates this object about its local z by michal degrees every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class obrot : MonoBehaviour
{
    public float michal;

    private void Start()
    {
    }

    private void Update()
    {
        transform.Rotate(0, 0, michal);
    }
}
