/*
 * Hides its own object at start; popUpExitMenu shows it again, so the menu appears only when
 * requested.
 */
using UnityEngine;
using System;

[Serializable]
public class optionCanvas : MonoBehaviour
{
    public virtual void Start()
    {
        gameObject.SetActive(false);
    }

    public virtual void popUpExitMenu()
    {
        gameObject.SetActive(true);
    }

    public virtual void Main()
    {
    }
}
