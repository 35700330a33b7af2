/*
 * A dot for SelectUnitPanel that swaps between active and inactive sprites and resizes to each
 * sprite's native size.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
  public class SelectUnitPoint : MonoBehaviour {
    [SerializeField] private Image _image;
    [SerializeField] private SpriteStorage _spriteStorage;

    public void SetSelected(bool selected) {
      _image.sprite = _spriteStorage.GetSprite(selected ? "active" : "inactive");
      _image.SetNativeSize();
    }
  }
}
