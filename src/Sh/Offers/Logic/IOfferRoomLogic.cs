/*
 * Rooms improvable by an offer room list, for a target room grade, content improvements, each
 * giving a new level, an optional old level, a spell-slot flag and an icon.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sh.Offers.Logic
{
    public interface IImprovableByOfferRoom
    {
        void ImproveContent(int targetRoomGrade);
        IEnumerable<IImprovableByOfferRoomContent> GetContentImproves(int targetRoomGrade);
    }

    public interface IImprovableByOfferRoomContent
    {
        int GetNewLevel();
        bool HasOldLevel();
        int GetOldLevel();
        bool ShouldUseSpellSlot();
        Sprite GetIconSprite();
    }
}
