using System;
using Sh.BattleMap;
using Sh.Coop.BattleMap;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Coop.BattleMap;
using Sh.UnityUI.Screens.BattleMap;

namespace Sh.UnityUI.Screens
{
    // Token: 0x02000659 RID: 1625
    public interface ICoopBattleMapView
    {
        // Token: 0x060049CA RID: 18890
        void SetOnCloseHandler(Action closeHandler);

        // Token: 0x060049CB RID: 18891
        void SetHomeButton(string text, Action clickHandler);

        // Token: 0x060049CC RID: 18892
        void SetCancelButton(string text, Action clickHandler);

        // Token: 0x060049CD RID: 18893
        void SetHandleBack(Action handler);

        // Token: 0x060049CE RID: 18894
        void SetLeader(ICoopParticipant participant);

        // Token: 0x060049CF RID: 18895
        void SetFollower(ICoopParticipant participant);

        // Token: 0x060049D0 RID: 18896
        void SetParticipantsClickHandler(Action clickHandler);

        // Token: 0x060049D1 RID: 18897
        void SetLeaving(string leavingText, Action<SimpleTooltip.ISimpleTooltipContent> prepareTooltip);

        // Token: 0x060049D2 RID: 18898
        void SetLeavingVisible(bool visible);

        // Token: 0x060049D3 RID: 18899
        void SetEndTime(string text, bool visible);

        // Token: 0x060049D4 RID: 18900
        void CreateTravelPoints(TravelZone zoneData, BattleMapView zoneView, Action<ICoopTravelPointView, int> preparePoint);

        // Token: 0x17000DD6 RID: 3542
        // (get) Token: 0x060049D5 RID: 18901
        ICoopAllActiveModifiersView BattleModifiers { get; }

        // Token: 0x17000DD7 RID: 3543
        // (get) Token: 0x060049D6 RID: 18902
        ICoopProgressElementView ProgressElement { get; }
    }
}
