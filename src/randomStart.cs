/*
 * Launches the Rigidbody at start with 5 upward and a random integer from -4 to 3 on x and z.
 */
using UnityEngine;
using System;

[Serializable]
public class randomStart : MonoBehaviour
{
    public virtual void Start()
    {
        GetComponent<Rigidbody>().velocity = new Vector3(UnityEngine.Random.Range(-4, 4), 5, UnityEngine.Random.Range(-4, 4));
    }

    public virtual void Main()
    {
    }
}
