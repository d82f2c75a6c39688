/*
 * Shows one of two hand objects, toggling the up and down objects so that exactly one is active
 * after each call.
 */
using UnityEngine;

public class Finger : MonoBehaviour
{
    public GameObject fingerUp;
    public GameObject fingerDown;

    public void Down()
    {
        fingerUp.SetActive(false);
        fingerDown.SetActive(true);
    }

    public void Up()
    {
        fingerUp.SetActive(true);
        fingerDown.SetActive(false);
    }
}
