/*
 * Renders one wallpost comment: the author's small photo and short name, the formatted time the
 * comment appeared, and its localized message.
 */
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;
using Sh.Settings;

namespace Sh.UnityUI
{
    public class FakeWallpostComment : MonoBehaviour
    {
        [SerializeField] private Image _photo;
        [SerializeField] GameObject _throbber;
        [SerializeField] private Text _nick;
        [SerializeField] private Text _date;
        [SerializeField] private Text _message;
    
        public void Init(WallpostComment comment)
        {
            // The author is resolved by id against the state's current characters, so the state
            // must be filled before comments are shown.
            SocialCharacter character = FakeSocialNetworkState.GetCharacterInfos().Find(item=>item.Id==comment.CharacterId);


            RawIconLoader iconLoader = GetComponent<RawIconLoader>() ?? gameObject.AddComponent<RawIconLoader>();
            _photo.gameObject.SetActive(false);
            iconLoader.Load(_photo, () =>
            {
                _photo.gameObject.SetActive(true);
                _throbber.SetActive(false);
            }, character.SmallPhoto);

            _nick.text = Localization.Get(character.ShortName);
            // AddTime is the post's create time plus the comment's ShowDuration, as set in
            // RefreshWalpost.
            _date.text = DateUtils.GetDate(comment.AddTime);
            _message.text = Localization.Get(comment.Message);
        }
    }
}
