/*
 * Turns this object every frame so its forward axis points at target.
 */
using UnityEngine;
using System;

[Serializable]
public class lookAt : MonoBehaviour
{
    public Transform target;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.LookAt(target);
    }

    public virtual void Main()
    {
    }
}
