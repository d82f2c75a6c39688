using UnityEngine;

/// <summary>
/// Instantiates views under the given parent, active even when the prefab is kept inactive.
/// </summary>
public class UnityViewInstantiator : IViewInstantiator
{
    readonly Transform _parent;

    public UnityViewInstantiator(Transform parent)
    {
        _parent = parent;
    }

    public GameObject Instantiate(GameObject prefab)
    {
        var view = Object.Instantiate(prefab, _parent);
        view.SetActive(true);
        return view;
    }
}
