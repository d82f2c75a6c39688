/*
 * Cycles an Image through the sprites array while enabled, showing one sprite per swapInterval
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ImageSwapper : MonoBehaviour {
    public Image image;
    public Sprite[] sprites;
    public float swapInterval;
    
    void OnEnable()
    {
        StartCoroutine("swapSprite");
    }

    void OnDisable()
    {
        StopCoroutine("swapSprite");
    }

    IEnumerator swapSprite()
    {
        int index = 0;
        while (true)
        {
            // Wraps back to 0 after the last sprite, so the cycle repeats without end.
            if (index >= sprites.Length)
                index = 0;
            image.sprite = sprites[index++];
            yield return new WaitForSeconds(swapInterval);
        }
    }
}
