using System.Linq;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Craft
{
    /// <summary>
    /// A craft piece with a count: its icon, and the count, shown in the warning colour when the
    /// storage holds fewer pieces than that (if asked to check).
    /// </summary>
    public class CraftPieceSlot : MonoBehaviour
    {
        [SerializeField]
        private Image _icon;

        [SerializeField]
        private Text _count;

        public void Init(PiecePack pack, bool checkHasEnough)
        {
            var craftPiece = DataHelper.Craft.GetCraftPiece(pack.CraftPieceId);
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(craftPiece.IconSmall);
            _count.text = StringUtils.FormatInt(pack.Count);
            _count.color = checkHasEnough && GetStoredCount(pack.CraftPieceId) < pack.Count ? ColorUtils.Warning : Color.white;
        }

        public static int GetStoredCount(int craftPieceId)
        {
            return Game.Instance.Location.Storage.CraftPieces.Where(piece => piece.Description.Id == craftPieceId).Sum(piece => piece.Count);
        }
    }
}
