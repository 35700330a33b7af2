/*
 * Static present data: an id, a proto form, a nullable life time, a name Lid and icon name, a
 * reward, prices in resources or as a real purchase, and whether view data exists.
 */
using JetBrains.Annotations;
using Sh.Settings;

namespace Sh
{
    public interface IPresenterStaticData
    {
        Present ToProto();

        int GetId();

        int? GetLifeTimeSeconds();

        [CanBeNull]
        string GetNameLid();

        [CanBeNull]
        string GetIconName();

        [CanBeNull]
        Reward GetReward();

        [CanBeNull]
        ResourcesCollection GetResourcesPrice();

        [CanBeNull]
        RealPurchase GetRealPurchasePrice();

        bool HasViewData();
    }
}
