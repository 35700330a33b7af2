/*
 * Presents server battle modifiers on the coop map. CoopBattleModifier reads icon, small icon,
 * name id and buff flag from the modifier's optional view block. It falls back to "unknown" or
 * false when the view is absent, and takes its description from BattleModifiersLocalization. The
 * factory wraps one modifier or eagerly wraps a sequence into a list. CoopBattleModifiersHolder
 * subscribes to the map history's change event and replaces its list with the history's modifiers
 * on every change; Dispose unsubscribes.
 */
using System;

using Sh.Settings;
using Sh.Clans.ClanWars.Restrictions;
using Sh.Modifiers;
using Sh.Utils;
using UnityEngine;
using Log = Sh.Utils.Log;

namespace Sh.Coop.BattleMap.Points
{
    public class CoopBattleModifier : ICoopBattleModifier
    {
        private readonly BattleModifier _battleModifier;

        public CoopBattleModifier(BattleModifier data)
        {
            this._battleModifier = data;
            // A missing view is logged once, here. The accessors then quietly return their
            // defaults.
            if (!this._battleModifier.HasView)
            {
                Log.Logger.ErrorFormat("BattleModifier {0} view is empty!", this._battleModifier.Id);
            }
        }

        public int GetId()
        {
            return this._battleModifier.Id;
        }

        /// <summary>
        /// Calls the getter only when a view exists. Otherwise it returns the given default, or
        /// default(TResult) when none is given.
        /// </summary>
        private TResult GetViewData<TResult>(Func<BattleModifierViewData, TResult> getter, TResult defaultValue = default(TResult))
        {
            if (this._battleModifier.HasView)
            {
                return getter.Invoke(this._battleModifier.View);
            }
            return defaultValue;
        }

        public string GetIcon()
        {
            return GetViewData(view => view.Icon, "unknown");
        }

        public string GetSmallIcon()
        {
            return GetViewData(view => view.SmallIcon, "unknown");
        }

        public string GetDescription(Color? valueColor = null)
        {
            return BattleModifiersLocalization.GetLocalization(this._battleModifier, valueColor);
        }

        public bool IsBuff()
        {
            // No default is given, so a missing view yields false, as bool's default.
            return GetViewData(view => view.IsBuff);
        }

        public string GetNameLid()
        {
            return GetViewData(view => view.NameLid, "unknown");
        }
    }

    public class CoopBattleModifiersFactory : ICoopBattleModifiersFactory
    {
        public ICoopBattleModifier Create(BattleModifier data)
        {
            return new CoopBattleModifier(data);
        }

        /// <summary>
        /// Builds the whole list at once, wrapping each element through the single-item Create.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ICoopBattleModifier> Create(System.Collections.Generic.IEnumerable<BattleModifier> data)
        {
            var result = new System.Collections.Generic.List<ICoopBattleModifier>();
            foreach (var modifier in data)
            {
                result.Add(Create(modifier));
            }

            return result;
        }
    }

    public class CoopBattleModifiersHolder : ICoopBattleModifiersHolder
    {
        private readonly ICoopBattleMap _battleMap;
        private readonly System.Collections.Generic.List<ICoopBattleModifier> _modifiers;

        /// <summary>
        /// The list starts empty and is filled only on the first history change; the history's
        /// current modifiers are not read here.
        /// </summary>
        public CoopBattleModifiersHolder(ICoopBattleMap battleMap)
        {
            this._battleMap = battleMap;

            this._modifiers = new System.Collections.Generic.List<ICoopBattleModifier>();
            this._battleMap.GetHistory().OnHistoryChanged += Rebuild;
        }

        /// <summary>
        /// Fully replaces the contents rather than merging, so modifiers dropped from the history
        /// disappear.
        /// </summary>
        private void Rebuild()
        {
            this._modifiers.Clear();
            this._modifiers.AddRange(this._battleMap.GetHistory().GetAllModifiers());
        }

        public void Clear()
        {
            this._modifiers.Clear();
        }

        /// <summary>
        /// Unsubscribing stops the history from calling Rebuild on this holder after it is
        /// disposed.
        /// </summary>
        public void Dispose()
        {
            Clear();
            this._battleMap.GetHistory().OnHistoryChanged -= Rebuild;
        }

        public System.Collections.Generic.IEnumerator<ICoopBattleModifier> GetEnumerator()
        {
            return this._modifiers.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
