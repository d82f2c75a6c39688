/*
 * In-app purchase product with its Unity Purchasing type and an activation hook.
 */
using UnityEngine.Purchasing;

public interface IIAPProduct
{
    string id { get; }
    ProductType type { get; }
    void Activate();
}
