/*
 * Lists defence battles from AttackLogCommand.NewDefends. Start copies them, sorts them newest
 * first, builds one NewDefencesDialogElement row per battle under the elements parent, and shows
 * the summed rating change. Awake separately loads a small icon and reveals its image only once
 * loading completes. Both buttons close the dialog, and one of them opens AttackLogDialog first.
 */
using System;
using System.Collections.Generic;
using Sh.ResourceLoading.Icons;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs
{
    public class NewDefencesDialog : BaseDialog
    {
        [SerializeField] private Image _donaldImage;
        [SerializeField] private Text _ratingDeltaText;
        [SerializeField] private NewDefencesDialogElement _elementPrefab;
        [SerializeField] private Transform _elementsParent;
        [SerializeField] private RawIconLoader _iconLoader;

        protected void Awake()
        {
            _iconLoader.Load(_donaldImage, () => _donaldImage.gameObject.SetActive(true), "DonaldSmall");
        }

        public void Start()
        {
            // The records are copied into a new list, so the sort below reorders only this copy.
            var defends = new List<NewDefendsResponse.Types.Defend>(AttackLogCommand.NewDefends.GetNewDefends());

            if (defends.Count == 0)
            {

                Logger.Error("NewDefencesDialog.Start no new defends");
                Hide(true);
                return;
            }

            defends.Sort((a, b) => b.BattleTime - a.BattleTime);

            UIUtils.DestroyChildren(_elementsParent);
            var ratingDelta = 0;
            foreach (var defend in defends)
            {
                ratingDelta += defend.RatingDelta;
                var element = Instantiate(_elementPrefab);
                element.Init(defend);
                element.transform.SetParent(_elementsParent, false);
            }

            // The sign is written by hand in front of the absolute value, so -15 becomes "-" plus
            // the formatted 15, and a total of zero gets no sign.
            _ratingDeltaText.text = (ratingDelta > 0 ? "+" : ratingDelta < 0 ? "-" : string.Empty) + StringUtils.FormatInt(Math.Abs(ratingDelta));
        }

        public void OnOkClick()
        {
            Hide(false);
        }

        public void OnShowHistoryClick()
        {
            Main.Instance.GuiManager.ShowDialog<AttackLogDialog>();
            Hide(false);
        }
    }
}
