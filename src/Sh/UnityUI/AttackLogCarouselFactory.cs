/*
 * Supplies attack history carousel items by cloning the panel prefab given at construction,
 * producing a new scene object on every Create call.
 */
namespace Sh.UnityUI
{
    public class AttackLogCarouselFactory : ICarouselFactory<Sh.ServerInteraction.BattleHistoryResponse.Types.HistoryEntry>
    {
        private AttackLogPanel _prefab;

        public AttackLogCarouselFactory(AttackLogPanel attackLogItemPrefab)
        {
            _prefab = attackLogItemPrefab;
        }

        public virtual ICarouselItem<ServerInteraction.BattleHistoryResponse.Types.HistoryEntry> Create()
        {
            return UnityEngine.Object.Instantiate<AttackLogPanel>(_prefab);
        }
    }

}
