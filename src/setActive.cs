/*
 * Deactivates its own object as soon as the scene starts.
 */
using UnityEngine;
using System;

[Serializable]
public class setActive : MonoBehaviour
{
    public virtual void Start()
    {
        gameObject.SetActive(false);
    }

    public virtual void Main()
    {
    }
}
