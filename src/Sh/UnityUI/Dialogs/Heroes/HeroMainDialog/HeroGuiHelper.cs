/*
 * Shared display helpers for hero dialogs. It holds hex color strings, icon states that swap the
 * material and tint of a UI graphic, and builders for item description, card-count and level text
 * made from localized strings and rich-text color tags. The disabled material is created once and
 * cached in a static field, so every disabled icon shares that one material.
 */
using System.Text;
using Sh.Heroes.SkillTree;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.Heroes.HeroMainDialog {
  public static class HeroGuiHelper {
    public enum IconType {
      Default,
      Desaturated,
      Transparent,
      Disabled
    }

    /// <summary>
    /// Hex strings, some written without a leading '#', that callers pass to UIUtils.HexToColor.
    /// </summary>
    public static string redColor = "ff5d47";
    public static string lightBlue = "#00c0ff";
    public static string darkBlue = "#20626d";
    public static string emptyLevelSlotBlue = "#2E4D7E";
    public static string plusBlueColor = "#0197c7";
    public static string redColorCircle = "ff5d47AA";
    public static string gradientBlue = "#124770";
    public static string gradientRed = "#591914";

    public const float DisabledMaterialAlpha = 0.734f;
    private const float TransparenAlpha = 0.5f;
    
    private static Material _disabledMaterial;

    /// <summary>
    /// Resets both material and tint, so the graphic drops any earlier state before a new one is
    /// applied.
    /// </summary>
    private static void RevertImage( Graphic image ) {
      image.material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
      image.color = Color.white;
    }

    private static void ApplyTransparentDisabledMaterialToImage( Graphic image ) {
      image.material = GetDisabledMaterial();
      image.color = new Color(1f, 1f, 1f, DisabledMaterialAlpha);
    }

    private static Material GetDisabledMaterial() {
      // Created on first use as a copy of the desaturate material, so setting its color leaves the
      // shared desaturate material unchanged.
      if (_disabledMaterial == null) {
        _disabledMaterial = new Material(Main.Instance.MaterialsCollection.DesaturateMaterial);
        _disabledMaterial.name = "Runtime HeroConstellationsMapSchoolLevelDelimiter";
        _disabledMaterial.SetColor("_Color", new Color(83f / 255f, 87f / 255f, 120f / 255f));
      }

      return _disabledMaterial;
    }

    /// <summary>
    /// Every state except Disabled reverts first, so, for example, a Transparent alpha does not
    /// carry over into Desaturated. Disabled sets both material and color itself. An unknown value
    /// is logged and treated like Default.
    /// </summary>
    public static void ApplyIconType( Graphic icon, IconType iconType ) {
      switch (iconType) {
        case IconType.Default: {
          RevertImage(icon);

          break;
        }
        case IconType.Desaturated: {
          RevertImage(icon);
          icon.material = Main.Instance.MaterialsCollection.DesaturateMaterial;

          break;
        }
        case IconType.Disabled: {
          ApplyTransparentDisabledMaterialToImage(icon);

          break;
        }
        case IconType.Transparent: {
          RevertImage(icon);
          icon.color = new Color(1f, 1f, 1f, TransparenAlpha);

          break;
        }
        default: {
          Log.Logger.Error("HeroGuiMaterialsHelper.ApplyIconType unknown type");
          RevertImage(icon);

          break;
        }
      }
    }

    public static string GetBigDescription(IHeroConstellationItem itemData) {
      var color = "#B9D0E1";
      var builder = new StringBuilder();
      // Built with rich-text tags: the short description is tinted, and the current-level
      // description follows on a new line. Relics that are active battle talents also get a blank
      // line, a tinted activation heading and their usage text.
      builder.Append("<color=" + color + ">");

      builder.Append(itemData.GetLocalizedShortDescription());
      builder.Append("</color>");
      builder.Append("\n");
      builder.Append(itemData.GetLocalizedDescriptionForCurrentLevel());

      if (itemData.IsRelic() && itemData.IsActiveBattleTalent()) {
        builder.Append("\n");
        builder.Append("\n");
        builder.Append("<color=" + color + ">");
        builder.Append(Localization.Get("LID.HeroItemDialog.ActivateCondition"));
        builder.Append("</color>");
        builder.Append("\n");
        builder.Append(itemData.AsRelic().GetLocalizedUsageDescription());
      }

      return builder.ToString();
    }

    public static string GetCardCountText(IHeroConstellationItem itemData, int count) {
      var relic = itemData.AsRelic();
      if (relic != null) {
        if (itemData.HasNextLevel()) {
          var requiredToUpgrade = relic.GetRequiredCardsForUpgrade();
          // With 3 cards of 10 needed, the 3 is wrapped in a color tag before "/10"; with 12 of 10
          // the text is "12/10". At max level the localized max text is shown instead, and a
          // non-relic is logged and gets an empty string.
          var hasEnough = count >= requiredToUpgrade;
          var countString = hasEnough ? count.ToString() : "<color=#F26047>" + count + "</color>";

          return string.Format("{0}/{1}", countString, requiredToUpgrade);
        } else {
          return Localization.Get("LID.HeroItemDialog.CardsCountIsMax");
        }
      } else {
        Log.Logger.Error("HeroGuiHelper.GetCardCountText is not relic");
        return string.Empty;
      }
    }

    public static string GetConstellationItemLocalizedType(IHeroConstellationItem itemData) {
      return Localization.Get(itemData.IsRelic() ? "LID.HeroItemDialog.RelicType" : "LID.HeroItemDialog.TalentType");
    }

    public static string GetLevelText(IHeroConstellationItem itemData) {
      var result = string.Empty;
      var isRelic = itemData.IsRelic();

      // Level 0 uses separate empty texts for relics and talents. Otherwise current and max level
      // fill the level format.
      if (itemData.GetCurrentLevel() == 0) {
        result = Localization.Get(isRelic ? "LID.HeroItemDialog.LevelEmpty.Reliquary" : "LID.HeroItemDialog.LevelEmpty.Talent");
      } else {
        result = Localization.Get("LID.HeroItemDialog.Level", itemData.GetCurrentLevel(), itemData.GetMaxLevel());
      }

      return result;
    }
  }
}
