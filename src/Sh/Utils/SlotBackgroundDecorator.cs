/*
 * Sets up a slot's visuals from SlotVisualOptions and an optional Rarity: the background sprite,
 * an emboss border child, the background tint, a flash overlay, and the glow and new-label
 * sprites. Decorate is the entry point; it runs the background steps only when a background Image
 * exists, and sets glow and label on their own. Every sprite and prefab comes from
 * Main.Instance.SpriteStorages.RewardSlotCollection. The emboss and flash are child objects found
 * with GetComponentInChildren and reused on later calls, so decorating the same slot again does
 * not stack extra copies.
 */
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Components;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.Utils
{
    public class SlotBackgroundDecorator
    {
        public static void Decorate(
            SlotDecorateElements decortateElements,
            SlotVisualOptions options,
            Rarity? rarity = null)
        {
            // A null background skips the sprite, emboss, color and flash steps, but the glow and
            // label below are still updated.
            if (decortateElements.background != null)
            {
                SetBackgroundSprite(decortateElements.background, options);
                SetEmboss(decortateElements.background, options);
                SetBackgroundColor(decortateElements.background, options, rarity);
                SetFlashIfNeed(decortateElements.background, options, rarity);
            }
                
            SetGlowSprite(decortateElements.glow, options);
            SetNewLabelSprite(decortateElements.labelSprite, options);
        }
        
        private static void SetGlowSprite(
            Image glow,
            SlotVisualOptions options)
        {
            // When NotOverrideBack is true, the current sprite is left as it is. A BackResource
            // value not listed in the switch throws ArgumentOutOfRangeException.
            if (glow == null || options.NotOverrideBack())
            {
                return;
            }

            // Convex and NonConvex share the default glow; only RelicPiece gets its own.
            switch (options.BackResource)
            {
                case SlotBackResource.Convex:
                case SlotBackResource.NonConvex:
                    glow.sprite = Main.Instance.SpriteStorages.RewardSlotCollection.GetDefaultGlowSprite();
                    break;
                case SlotBackResource.RelicPiece:
                    glow.sprite = Main.Instance.SpriteStorages.RewardSlotCollection.GetRelicCardGlowSprite();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private static void SetNewLabelSprite(
            Image labelSprite,
            SlotVisualOptions options)
        {
            if (labelSprite == null || options.NotOverrideBack())
            {
                return;
            }
            
            switch (options.BackResource)
            {
                case SlotBackResource.Convex:
                case SlotBackResource.NonConvex:
                    labelSprite.sprite = Main.Instance.SpriteStorages.RewardSlotCollection.GetDefaultNewLabelSprite();
                    break;
                case SlotBackResource.RelicPiece:
                    labelSprite.sprite = Main.Instance.SpriteStorages.RewardSlotCollection.GetRelicCardNewLabelSprite();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private static void SetBackgroundSprite(
            Image background,
            SlotVisualOptions options)
        {
            if (options.NotOverrideBack())
            {
                return;
            }
            
            // Unlike the glow and label, Convex and NonConvex get different sprites here: the
            // non-received one and the received back.
            switch (options.BackResource)
            {
                case SlotBackResource.Convex:
                    background.sprite = Main.Instance.SpriteStorages.RewardSlotCollection.GetNonReceivedSprite();
                    break;
                case SlotBackResource.NonConvex:
                    background.sprite = Main.Instance.SpriteStorages.RewardSlotCollection.GetReceivedBackSprite();
                    break;
                case SlotBackResource.RelicPiece:
                    background.sprite = Main.Instance.SpriteStorages.RewardSlotCollection.GetRelicPieceSprite();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Runs whatever NotOverrideBack says. It reuses the border child if present, or
        /// instantiates one under the background with worldPositionStays false. When WithEmboss is
        /// off it deactivates the border instead of destroying it, so a later call can reactivate
        /// it.
        /// </summary>
        private static void SetEmboss(Image background, SlotVisualOptions options)
        {
            ReceivedSlotBackgroundBorder emboss = background.GetComponentInChildren<ReceivedSlotBackgroundBorder>();
            if (options.WithEmboss)
            {
                ReceivedSlotBackgroundBorder objEmboss =
                    Main.Instance.SpriteStorages.RewardSlotCollection.GetReceivedSlotBackgroundBorder();
                
                emboss = emboss ?? UnityEngine.Object.Instantiate(objEmboss, background.transform, false);
                emboss.Refresh();
                emboss.gameObject.SetActive(true);
            }
            else if (emboss != null)
            {
                emboss.gameObject.SetActive(false);
            }
        }

        private static void SetFlashIfNeed(
            Image background,
            SlotVisualOptions options,
            Rarity? rarity)
        {
            if (options.ShowFlash)
            {
                AddFlashImage(background, options, rarity);
            }
            else
            {
                RemoveFlashImage(background);
            }
        }
        
        public static void AddFlashImage(Image background, SlotVisualOptions options, Rarity? rarity)
        {
            if (background == null)
            {
                return;
            }

            // An existing flash is reused. Its offset and scale are applied only when it is
            // created, so a later change of SlotColorType or FlashScale does not reach an existing
            // flash; its color is set on every call.
            BackgroundSlotFlash flash = background.GetComponentInChildren<BackgroundSlotFlash>();
            if (flash == null)
            {
                flash = UnityEngine.Object.Instantiate(
                    Main.Instance.SpriteStorages.RewardSlotCollection.FlashPrefab);

                if (options.SlotColorType.HasValue)
                {
                    // A SlotColorType missing from flashOffsets throws KeyNotFoundException.
                    // Reward, for example, gives an offset of (23, -21).
                    flash.SetOffset(flashOffsets[options.SlotColorType.Value]);
                }
                
                flash.SetScale(options.FlashScale);
                
                flash.transform.SetParent(background.transform, false);
                // As the first sibling, the flash is drawn before, and so behind, the background's
                // other UI children.
                flash.transform.SetAsFirstSibling();
            }
            
            if (rarity.HasValue)
            {
                flash.SetColor(RarityColors.SlotFlash[rarity.Value]);
            }
            else
            {
                // Without a rarity, the flash falls back to a fixed hex color.
                flash.SetColor(UIUtils.HexToColor("#9FF8FE"));
            }
        }
        
        public static void RemoveFlashImage(Image image)
        {
            if (image == null)
            {
                return;
            }

            BackgroundSlotFlash flash = image.GetComponentInChildren<BackgroundSlotFlash>();
            if (flash == null)
            {
                return;
            }

            // Destroy only takes effect at the end of the frame. Detaching first means
            // GetComponentInChildren no longer finds the flash, so an AddFlashImage in the same
            // frame builds a fresh one.
            flash.transform.SetParent(null);
            UnityEngine.Object.Destroy(flash.gameObject);
        }
        
        private static void SetBackgroundColor(
            Image background,
            SlotVisualOptions options,
            Rarity? rarity)
        {
            // Premium slots keep whatever color they already have.
            if (options.SlotType == RewardSlotCollection.RewardSlotType.PremiumSlot)
            {
                return;
            }
            
            if (rarity.HasValue)
            {
                SetBackColorByRarity(background, options, rarity);
                return;
            }

            // With no rarity, only the Inventory type gets the inventory default; every other
            // type, and a null type, gets DefaultSlotColor.
            background.color = options.SlotColorType.HasValue && options.SlotColorType.Value == SlotColorType.Inventory
                ? ColorUtils.DefaultInventorySlotColor
                : ColorUtils.DefaultSlotColor;
        }

        private static void SetBackColorByRarity(Image background, SlotVisualOptions options, Rarity? rarity)
        {
            // The rarity palette is used only for non-default options that have a color type.
            // Otherwise the same defaults as in SetBackgroundColor apply. rarity.Value relies on
            // the caller having checked HasValue.
            if (!options.IsDefault && options.SlotColorType.HasValue)
            {
                background.color = RarityColors.GetRarityColors(options.SlotColorType.Value)[rarity.Value];
            }
            else
            {
                background.color = options.SlotColorType.HasValue && options.SlotColorType.Value == SlotColorType.Inventory
                    ? ColorUtils.DefaultInventorySlotColor
                    : ColorUtils.DefaultSlotColor;
            }
        }

        /// <summary>
        /// Flash offsets per color type: Inventory, Craft and Chat share (16, -14), and the rest
        /// use (23, -21).
        /// </summary>
        private static Dictionary<SlotColorType, Vector2> flashOffsets = new Dictionary<SlotColorType, Vector2>()
        {
            { SlotColorType.Inventory, new Vector2(16, -14) },
            { SlotColorType.Reward, new Vector2(23, -21) },
            { SlotColorType.Craft, new Vector2(16, -14) },
            { SlotColorType.Quest, new Vector2(23, -21) },
            { SlotColorType.Resources, new Vector2(23, -21) },
            { SlotColorType.Chat, new Vector2(16, -14) },
            { SlotColorType.CraftTooltip, new Vector2(23, -21) },
        };
    }
}
