/*
 * Creates a GameObject from a prefab; UnityViewInstantiator also parents and activates it.
 */
using UnityEngine;

public interface IViewInstantiator
{
    GameObject Instantiate(GameObject prefab);
}
