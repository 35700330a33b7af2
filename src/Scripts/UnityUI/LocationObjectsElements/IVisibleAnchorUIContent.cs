/*
 * Contract for anchor UI content whose visibility is switched on or off through one boolean
 * setter.
 */
namespace Scripts.UnityUI.LocationObjectsElements
{
    public interface IVisibleAnchorUIContent
    {
        void SetVisible(bool value);
    }
}
