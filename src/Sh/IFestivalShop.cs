/*
 * Festival shop contract built on IShop and IPurchaseStrategyFactory. It adds an id, a content
 * state with an end time, visual settings and their type, an optional shop wrapper and banner, a
 * change event, a wait-for-update flag and currency settings.
 */
using System;
using JetBrains.Annotations;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh
{
    public interface IFestivalShop : IShop, IPurchaseStrategyFactory
    {
        int Id { get; }

        void SetState(FestivalShopContentState state, int endTime);

        FestivalShopVisual.Types.Type VisualSettingsType { get; }

        FestivalShopVisual VisualSettings { get; }

        /// <summary>
        /// Both the wrapper and the banner below may be null, per their CanBeNull attributes.
        /// </summary>
        [CanBeNull]
        Shop.AdditionalShopWrapper GetShopWrapper();

        [CanBeNull]
        UnityUI.IBannerData GetBanner();

        int GetEndTime();

        LockableVoidEvent OnChanged { get; }

        bool IsWaitForUpdate { get; }

        /// <summary>
        /// This property is write-only, so the settings can be set from outside but not read back
        /// through this interface.
        /// </summary>
        Festivals.CurrencyShopSettings CurrencyShopSettings { set; }
    }
}
