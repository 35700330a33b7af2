using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Settings;
using Sh.Shop;

namespace Sh.Portal
{
    /// <summary>
    /// Хранит данные ещё и о магии и магазине в портале
    /// </summary>
    public class DataHelperPortal : IDataHelperElement
    {
        /// <summary>
        /// Settings message read lazily from the shared reader; the numeric key passed in the
        /// constructor selects which message it maps to.
        /// </summary>
        private readonly IMessageWrapper<global::Sh.Settings.Portal> _portal;
        private readonly DataHelperSpells _spells;

        /// <summary>
        /// Built only in PreloadData, so it stays null until SetDataReader has been called at least
        /// once.
        /// </summary>
        private AdditionalShopWrapper _shop;

        public DataHelperPortal(DataHelperSpells spells)
        {
            _portal = MessagesReaderFactory.CreateForMessage(global::Sh.Settings.Portal.DefaultInstance, 506u);
            _spells = spells;
        }

        public void SetDataReader(LazyCodedInputStreamReader reader)
        {
            _portal.SetDataReader(reader);
            // The shop wrapper is rebuilt from the new data here, so it always matches the reader
            // most recently set.
            PreloadData();
        }

        /// <summary>
        /// Очищает данные.
        /// </summary>
        public void Clear()
        {
            _portal.Clear();
        }

        /// <summary>
        /// Turns every configured portal shop category into a wrapper bound to PortalShop. With no
        /// categories the result is an empty shop, not null.
        /// </summary>
        private void PreloadData()
        {
            PortalShop portalShop = ShopManager.GetShop<PortalShop>();
            var shopCategories = new List<AdditionalShopCategoryWrapper>();
            global::Sh.Settings.PortalShop shopSettings = _portal.GetMessage().Shop;
            if (!shopSettings.CategoriesNullOrEmpty)
            {
                foreach (global::Sh.Settings.PortalShop.Types.PortalShopGoodCategory category in shopSettings.CategoriesList)
                {
                    shopCategories.Add(new AdditionalShopCategoryWrapper(category.CategoryName, category.GoodsList, portalShop,
                                                                         ShopGoodEntitiesFactory.CreateShopGoodEntity));
                }
            }

            _shop = new AdditionalShopWrapper(shopCategories);
        }

        #region Сделка с дьяволом

        /// <summary>
        /// Получает данные по заклинанию в портале
        /// </summary>
        /// <param name="spellId">Id заклинания</param>
        /// <returns>Данные из конфига, иначе null</returns>
        public PortalSpell GetSpell(int spellId)
        {
            return _spells.GetPortalSpell(spellId);
        }

        /// <summary>
        /// Получение стоимости еды для покупки для этого уровня
        /// </summary>
        /// <param name="level">Уровень</param>
        /// <returns>Цена</returns>
        public int GetLevelFoodPrice(int level)
        {
            // A level missing from the config yields a food price of 0 rather than an error, so
            // callers cannot tell it apart from a free level.
            Settings.PortalLevel record = _portal.GetMessage().LevelsList.FirstOrDefault(element => element.Level == level);
            return record == null ? 0 : record.FoodPrice;
        }

        /// <summary>
        /// Получение фоновой картинки для этого этапа
        /// </summary>
        /// <param name="level">Этап</param>
        public string GetLevelBackgroundImage(int level)
        {
            Settings.PortalLevel record = _portal.GetMessage().LevelsList.FirstOrDefault(element => element.Level == level);
            return record == null ? string.Empty : record.BackgroundImage;
        }

        /// <summary>
        /// Получение картинок для монстров на этом экране
        /// </summary>
        /// <param name="level">Уровень</param>
        public ReadOnlyCollection<string> GetLevelRequiredMobImages(int level)
        {
            Settings.PortalLevel record = _portal.GetMessage().LevelsList.FirstOrDefault(element => element.Level == level);
            // A missing level gives a new empty read-only list, so callers can iterate without a
            // null check.
            return record == null ? new ReadOnlyCollection<string>(new List<string>()) : record.RequiredMobImagesList;
        }

        /// <summary>
        /// Получение списка Id боссов врагов на уровне
        /// </summary>
        /// <param name="level">Этап</param>
        /// <returns>Список Id</returns>
        public IList<int> GetLevelWavesBosses(int level)
        {
            var resultIds = new List<int>();
            Settings.PortalLevel record = _portal.GetMessage().LevelsList.FirstOrDefault(element => element.Level == level);
            if (record == null)
            {
                return resultIds;
            }

            foreach (MobWave wave in record.WavesList)
            {
                foreach (MobWave.Types.SpecificMob specificMob in wave.SpecificMobsList)
                {
                    if (!specificMob.Boss)
                    {
                        continue;
                    }

                    resultIds.Add(specificMob.MobLevel.MobId);
                }
            }

            return resultIds;
        }

        /// <summary>
        /// Получение списка наград за определённый этап
        /// </summary>
        /// <param name="level">Этап</param>
        /// <param name="firstWin">Если true, то добавит награду за первую победу</param>
        /// <returns>Список наград</returns>
        public IList<Reward> GetLevelRewards(int level, bool firstWin)
        {
            Settings.PortalLevel record = _portal.GetMessage().LevelsList.FirstOrDefault(element => element.Level == level);
            var rewards = new List<Reward>();
            if (record == null)
            {
                return rewards;
            }

            // Win rewards always come first; the first-win extras are appended after them only
            // when firstWin is true.
            rewards.AddRange(record.WinRewardsList);
            if (firstWin)
            {
                rewards.AddRange(record.AdditionalFirstWinRewardsList);
            }

            return rewards;
        }

        /// <summary>
        /// Получение силы мобов для этого уровня
        /// </summary>
        /// <param name="level">Номер уровня</param>
        /// <returns>Сила мобов</returns>
        public int GetLevelMobsPower(int level)
        {
            Settings.PortalLevel record = _portal.GetMessage().LevelsList.FirstOrDefault(element => element.Level == level);
            return record == null ? 0 : record.MobsPower;
        }

        /// <summary>
        /// Возвращает максимально разрешённое количество пройденных этапов
        /// </summary>
        public int GetLevelMaxVisibilityCompleteCount()
        {
            // The count comes straight from the config; nothing here clamps it against the number
            // of levels.
            return _portal.GetMessage().LevelCompletedListLength;
        }

        /// <summary>
        /// Получение периода доступности портала
        /// </summary>
        /// <returns>В секундах</returns>
        public int GetOpenPeriod()
        {
            return _portal.GetMessage().OpenPeriod;
        }

        /// <summary>
        /// Время на фазу сбора
        /// </summary>
        /// <returns>В секундах</returns>
        public int GetScoopDurationLimit()
        {
            return _portal.GetMessage().ScoopDurationLimit;
        }

        /// <summary>
        /// The shop phase length is read from the CloseDelay field, in the same units that field
        /// uses in the config.
        /// </summary>
        public int GetShopPhaseDuration()
        {
            return _portal.GetMessage().CloseDelay;
        }

        #endregion

        public AdditionalShopWrapper GetShop()
        {
            return _shop;
        }

        public int GetMinRequiredThroneRoomGrade()
        {
            return _portal.GetMessage().RequiredThroneGrade;
        }

        #region Топы

        /// <summary>
        /// Все таблицы призовых мест
        /// </summary>
        public IList<TopPlaceReward> GetAllRatingTopRewards()
        {
            return _portal.GetMessage().Top.TopPlaceRewardsList;
        }

        /// <summary>
        /// Возвращает размер топа, который будет показываться в портале
        /// </summary>
        public int GetRatingTopSize()
        {
            return _portal.GetMessage().Top.TopSize;
        }

        /// <summary>
        /// Возвращает приз за место
        /// </summary>
        /// <param name="place">
        /// Место, начиная с <c>1</c>.
        /// </param>
        /// <returns>
        /// Если место больше размера топа, то будет возвращён пустой список.
        /// </returns>
        public IList<Reward> GetRatingTopReward(int place)
        {
            ReadOnlyCollection<TopPlaceReward> topPlaceRewards = _portal.GetMessage().Top.TopPlaceRewardsList;
            // Stops one short of the end because every range needs the next entry's Place as its
            // upper bound.
            for (int i = 0; i < topPlaceRewards.Count - 1; i++)
            {
                if (place >= topPlaceRewards[i].Place && place < topPlaceRewards[i + 1].Place)
                {
                    return topPlaceRewards[i].RewardsList;
                }
            }

            // The last entry has no upper bound of its own, so the top size caps it. Places below
            // the first entry's Place also end up here when they are within the top size.
            if (topPlaceRewards.Count > 0 && place <= GetRatingTopSize())
            {
                return topPlaceRewards[topPlaceRewards.Count - 1].RewardsList;
            }

            return new List<Reward>();
        }

        public int GetAppliedRewardsLifetime()
        {
            return _portal.GetMessage().Top.AppliedRewardsLifetime;
        }

        /// <summary>
        /// Время жизни подарка за победу в топе
        /// </summary>
        public int GetRewardsLifetime()
        {
            return _portal.GetMessage().Top.RewardsLifetime;
        }

        #endregion
    }
}
