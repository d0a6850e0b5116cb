/*
 * Holds a ball Rigidbody reference and a bounce value set in the Inspector, and runs no per-frame
 * logic.
 */
using UnityEngine;
using System;

[Serializable]
public class ziplaIptal : MonoBehaviour
{
    public Rigidbody ball;
    public float bounce;

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
