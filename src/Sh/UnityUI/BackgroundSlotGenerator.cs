/*
 * Styles slot background images from per-type decorators set in the inspector. Each slot type maps
 * to a sprite, a default colour, colours per rarity and whether a flash child is needed. Generate
 * and GenerateDefault look up the decorator, set the sprite and colour, then add or remove the
 * flash child under the image. The flash is found again through GetComponentInChildren, so one
 * image keeps a single flash that is reused across calls.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    /// <summary>
    /// Генерит фон слотов, подстраиваясь под редкость предмета или наличие флэша у предметов быстрого использования
    /// Для флэшей инстанцирует префаб флеша 
    /// Нужно удалять эти префабы при закрытии или клине слота
    /// </summary>
    public class BackgroundSlotGenerator : MonoBehaviour
    {
        /// <summary>
        /// Values start at 1, so default(Type), which is 0, matches no member.
        /// </summary>
        public enum Type
        {
            Inventory=1, Reward, Craft, Quest
        }
        
        [System.Serializable]
        private struct TypeToDecorator
        {
            public Type Type;
            public Decorator Decorator;
        }
        
        [System.Serializable]
        private struct Decorator
        {
            public Sprite Sprite;
            public Color DefaultColor;
            public List<RarityToColor> RarityColors;
            public bool IsFlashNeeded;
            public Vector2 FlashOffset;
        }

        [System.Serializable]
        private struct RarityToColor
        {
            public Rarity Rarity;
            public Color Color;
        }

        [SerializeField] private List<TypeToDecorator> _decorators;
        [SerializeField] private BackgroundSlotFlash _flashPrefab;
        [SerializeField] private List<RarityToColor> _flashColors;

        /// <summary>
        /// List.Find on a list of structs returns default when nothing matches. An unknown type
        /// gives a decorator with null RarityColors, which throws on the second Find. A missing
        /// rarity gives a default Color with all components 0.
        /// </summary>
        public Color GetColor(Type type, Rarity rarity)
        {
            var decorator = _decorators.Find(element => element.Type == type);
            return decorator.Decorator.RarityColors.Find(element => element.Rarity == rarity).Color;
        }
        
        /// <summary>
        /// Принимает на вход картинку, которую нужно покрасить в цвет редкости предмета.
        /// </summary>
        public void Generate(Image image, Type type, Rarity rarity, float flashScale = 1)
        {
            if (image == null)
            {
                return;
            }
            // Same lookup rules as GetColor.
            var decorator = _decorators.Find(element => element.Type == type);
            image.sprite = decorator.Decorator.Sprite;
            image.color = decorator.Decorator.RarityColors.Find(element => element.Rarity == rarity).Color;
            // The flash is added or removed on every call, so restyling an image for a type
            // without a flash strips any earlier flash.
            if (decorator.Decorator.IsFlashNeeded)
            {
                AddFlashToImage(image, decorator.Decorator.FlashOffset, flashScale, rarity);
            }
            else
            {
                RemoveFlashFromImage(image);
            }
        }

        /// <summary>
        /// Принимает на вход картинку, которую нужно покрасить в цвет по умолчанию.
        /// </summary>
        public void GenerateDefault(Image image, Type type, float flashScale = 1)
        {
            var decorator = _decorators.Find(element => element.Type == type);
            image.sprite = decorator.Decorator.Sprite;
            image.color = decorator.Decorator.DefaultColor;
            if (decorator.Decorator.IsFlashNeeded)
            {
                AddFlashToImage(image, decorator.Decorator.FlashOffset, flashScale);
            }
            else
            {
                RemoveFlashFromImage(image);
            }
        }

        /// <summary>
        /// Добавляет флэш-фон в виде спрайта прямо под4 фоном
        /// Заодно перекрашивает его в цвет редкости предмета
        /// </summary>
        private void AddFlashToImage(Image image, Vector2 offset, float scale, Rarity? rarity = null)
        {
            if (image == null)
            {
                return;
            }
            // An existing flash child is reused. Offset and scale are applied only when the flash
            // is first created, so later calls with another flashScale keep the original scale.
            var flash = image.GetComponentInChildren<BackgroundSlotFlash>();
            if (flash == null)
            {
                flash = Instantiate(_flashPrefab);
                flash.SetOffset(offset);
                flash.SetScale(scale);
                flash.transform.SetParent(image.transform, false);
                // Making it the first sibling puts it before the image's other children, so it is
                // drawn beneath them.
                flash.transform.SetAsFirstSibling();
            }

            // The colour changes only when a rarity is given; GenerateDefault passes none, which
            // leaves the previous colour.
            if (rarity.HasValue)
            {
                flash.SetColor(_flashColors.FirstOrDefault(element => element.Rarity == rarity.Value).Color);
            }
        }

        /// <summary>
        /// Удаляет флэш-фон из-под фона
        /// </summary>
        private void RemoveFlashFromImage(Image image)
        {
            if (image == null)
            {
                return;
            }
            var flash = image.GetComponentInChildren<BackgroundSlotFlash>();
            if (flash == null)
            {
                return;
            }
            // Detached before Destroy so that a GetComponentInChildren in the same frame, such as
            // a following AddFlashToImage, does not find the object still waiting to be destroyed.
            flash.transform.SetParent(null);
            Destroy(flash.gameObject);
        }
    }
}
