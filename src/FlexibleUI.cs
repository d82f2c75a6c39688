/*
 * Base for skinned UI components; Awake runs the subclass's OnSkinUI once.
 */
using UnityEngine;

public abstract class FlexibleUI : MonoBehaviour
{
    public FlexibleUIData skinData;

    public virtual void Awake()
    {
        this.OnSkinUI();
    }

    public abstract void OnSkinUI();
}
