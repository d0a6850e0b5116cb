/*
 * Stores a new random value from 0.5 to 2.5 in RakipRandom every frame, boxed as object.
 */
using UnityEngine;
using System;

[Serializable]
public class randomNumber : MonoBehaviour
{
    public object RakipRandom;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        RakipRandom = UnityEngine.Random.Range(0.5f, 2.5f);
    }

    public virtual void Main()
    {
    }
}
