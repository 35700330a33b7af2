/*
 * Random equipment reward view with a RectTransform, background color, count, click handler and
 * rarity flash images.
 */
using System;
using Sh.Settings;
using UnityEngine;

namespace Sh.Rewards.AdditionalViews
{
    public interface IRandomEquipmentRewardView : IRectTransformHolder
    {
        void SetBackgroundColor(Color color);
        void SetCount(int count);
        void SetClickHandler(Action clickHandler);
        void AddFlashImage(Rarity rarity);
    }
}
