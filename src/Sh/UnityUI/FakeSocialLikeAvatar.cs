/*
 * Shows one liker's small photo in the likes tooltip, keeping the photo hidden and the throbber on
 * until the icon loader reports the image loaded.
 */
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class FakeSocialLikeAvatar : MonoBehaviour
    {
        [SerializeField] Image _photo;
        [SerializeField] GameObject _throbber;
    
        public void Init(SocialCharacter character)
        {
            // Reuses a loader already on the object rather than adding a second one.
            RawIconLoader iconLoader = GetComponent<RawIconLoader>() ?? gameObject.AddComponent<RawIconLoader>();
            _photo.gameObject.SetActive(false);
            iconLoader.Load(_photo, () =>
            {
                _photo.gameObject.SetActive(true);
                _throbber.SetActive(false);
            }, character.SmallPhoto);
        }
    }
}
