/*
 * Init shows each of the three child views according to whether its data is present: the record
 * view when a rating record exists, the reward view when a reward exists, and the separator when
 * the flag is set. More than one can show at once. Clear does nothing, so the views keep their
 * last state until the next Init.
 */
using Sh.UnityUI;
using UnityEngine;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.CommanderPath.Pages.LeadersTop
{
    /// <summary>
    /// A row of the leaders carousel: shows the record, the reward tier or the separator.
    /// </summary>
    public class CommanderPathTopCarouselItem : CarouselItem<CommanderPathTopItemData>
    {
        [SerializeField] private CommanderPathTopRecordView _record;
        [SerializeField] private CommanderPathTopRewardView _reward;
        [SerializeField] private GameObject _separator;

        public override CommanderPathTopItemData Data { get; protected set; }

        public override void Init(CommanderPathTopItemData data)
        {
            Data = data;
            _record.gameObject.SetActive(data.RatingRecord != null);
            _reward.gameObject.SetActive(data.Reward != null);
            _separator.SetActive(data.IsSeparator);
            if (data.RatingRecord != null)
                _record.Init(data.RatingRecord);
            if (data.Reward != null)
                _reward.Init(data.Reward);
        }

        public override void Clear()
        {
        }
    }
}
