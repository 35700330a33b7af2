/*
 * Fills one participant row of the tourney standings from TourneyParticipantInfo and TourneyInfo,
 * and reports clicks back through the callback given to Init. Init sets the name, clan, emblem and
 * score, and highlights the local player. It shows the place either as a medal sprite or as a
 * number, picks one bottom block, and tints the background by place or desaturates it for
 * opponents the player already fought. OnClick invokes the stored callback, so Init must run
 * first.
 */
using System;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.Settings;
using Sh.Tourney;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui
{
    public class TourneyParticipantPanel : MonoBehaviour
    {
        [Header("Character and Clan")]
        [SerializeField] private Text _characterName;
        [SerializeField] private Text _clanName;
        [SerializeField] private RectTransform _clanIconParent;
        [SerializeField] private ClanEmblemView _clanEmblemPrefab;
        [SerializeField] private Color _textColorMy;
        [SerializeField] private Color _textColorEnemy;

        [Header("Current Score")]
        [SerializeField] private Text _currentScore;

        [Header("Bottom blocks")]
        [SerializeField] private GameObject _bottomBlockRewards;
        [SerializeField] private Text _rewardText;
        [SerializeField] private GameObject _bottomBlockMe;
        [SerializeField] private GameObject _bottomBlockVictory;
        [SerializeField] private GameObject _bottomBlockDefeat;
        [SerializeField] private GameObject _bottomBlockEmpty; // tourney finished and no awards (user didn't battle any character)

        [Header("Background")]
        [SerializeField] private GameObject _meOutlineGameObject;
        [SerializeField] private Color[] _placeColors;
        [SerializeField] private Color _defaultPlaceColor;
        [SerializeField] private Color _desaturatedColor;
        [SerializeField] private Image[] _imagesToRecolor;

        [Header("Place")]
        [SerializeField] private Text _placeText;
        [SerializeField] private GameObject _placeGameObject;
        [SerializeField] private Image _placeImage;
        [SerializeField] private Sprite[] _placeImages;
        [SerializeField] private GameObject _attackedThisPhaseGameObject;

        /// <summary>
        /// Color string handed to every emblem, including the no-clan case where the standard
        /// passed is null.
        /// </summary>
        private const string EmptyClanIconColor = "#C1C1C1";

        private Action<TourneyParticipantInfo> _onParticpantClick;
        private TourneyParticipantInfo _particpant;

        public void Init(TourneyParticipantInfo participant, Action<TourneyParticipantInfo> onParticpantClick, TourneyInfo tourneyInfo, bool tourneyFinished)
        {
            _particpant = participant;
            _onParticpantClick = onParticpantClick;

            _characterName.text = participant.Name;
            _clanName.text = participant.Clan != null ? participant.Clan.Name : Localization.Get("LID.Clans.EmptyClan");
            // The old emblem is destroyed before a new one is created, so calling Init again on
            // the same row does not stack emblems.
            _clanIconParent.DestroyChildren();
            Instantiate(_clanEmblemPrefab, _clanIconParent, false).Init(participant.Clan != null ? participant.Clan.Standard : null, EmptyClanIconColor);

            _currentScore.text = StringUtils.FormatInt(participant.Score);

            _characterName.color = participant.IsMe() ? _textColorMy : _textColorEnemy;
            _currentScore.color = participant.IsMe() ? _textColorMy : _textColorEnemy;

            _meOutlineGameObject.SetActive(_particpant.IsMe());

            // Place is 1-based: place 1 uses _placeImages[0]. With three sprites, places 1 to 3
            // get a sprite and place 4 shows the text "4".
            if (participant.Place - 1 < _placeImages.Length)
            {
                _placeImage.sprite = _placeImages[participant.Place - 1];
                _placeGameObject.SetActive(true);
                _placeText.gameObject.SetActive(false);
            }
            else
            {
                _placeGameObject.SetActive(false);
                _placeText.text = participant.Place.ToString();
                _placeText.gameObject.SetActive(true);
            }

            // All bottom blocks are hidden first so that only the one chosen below is turned on.
            _bottomBlockMe.SetActive(false);
            _bottomBlockDefeat.SetActive(false);
            _bottomBlockVictory.SetActive(false);
            _bottomBlockRewards.SetActive(false);
            _bottomBlockEmpty.SetActive(false);
            bool recolorForResult = false;

            // Priority: the player's own row comes first, then an opponent already attacked
            // (victory or defeat), then, while the tourney runs, the reward for beating them, and
            // otherwise the empty block once it has finished.
            if (_particpant.IsMe())
            {
                _bottomBlockMe.SetActive(true);
            }
            else if (tourneyInfo.PlayerHadAttackedParticipant(participant.Id))
            {
                recolorForResult = true;
                // Any result other than WIN counts as a defeat here.
                if (tourneyInfo.GetPlayerAttackResult(participant.Id) != BattleResultType.WIN)
                {
                    _bottomBlockDefeat.SetActive(true);
                }
                else
                {
                    _bottomBlockVictory.SetActive(true);
                }
            }
            else if (!tourneyFinished)
            {
                // Shows the upper bound of the score range this participant gives for a victory.
                _rewardText.text = Localization.Get("LID.TourneyScreen.Reward$1", participant.GetScoreForVictory().Max);
                _bottomBlockRewards.SetActive(true);
            }
            else
            {
                _bottomBlockEmpty.SetActive(true);
            }

            foreach (Image image in _imagesToRecolor)
            {
                // Attacked opponents get the desaturated tint; otherwise place N uses
                // _placeColors[N-1] when that index exists, and places beyond the array use the
                // default color.
                image.color = recolorForResult ? _desaturatedColor : _particpant.Place - 1 < _placeColors.Length ? _placeColors[_particpant.Place - 1] : _defaultPlaceColor;
            }

            // The attacked-this-phase marker is shown only while the tourney is still running.
            _attackedThisPhaseGameObject.SetActive(!tourneyFinished && tourneyInfo.ParticipantHadAttackedInLastPhase(participant.Id));
        }

        public void OnClick()
        {
            // Needs Init to have stored a non-null callback.
            _onParticpantClick.Invoke(_particpant);
        }
    }
}
