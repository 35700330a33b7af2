/*
 * Attaches the named artifact visual effect to a popup container and sets up a view controller on
 * it with this record's icon id and rarity. CreateContent builds the effect and ReleaseContent
 * detaches and stops it, so each CreateContent should be paired with a ReleaseContent. The record
 * keeps the current effect in _content. When the factory returns an EmptyEffect, it logs a
 * warning, releases at once and leaves no content attached.
 */
using Sh.Battle.View;
using Sh.Settings;
using Sh.UnityUI;
using Sh.Utils.Log;
using Sh.VisualEffects;
using Sh.VisualEffects.Factory;
using UnityEngine;
using Sh.Utils;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.LocationObjectsElements {
    public class ArtifactEffectRecord : IUnitBattlePopupRecord {
        public const string ArtifactEffectName = "eff_Artefact";
        private readonly string _iconId;
        private readonly Rarity _rarity;
        private IVisualEffect _content;
        private ArtifactEffectViewController _viewController;

        public ArtifactEffectRecord(string iconId, Rarity rarity) {
            _iconId = iconId;
            _rarity = rarity;
        }

        public void CreateContent(RectTransform container) {
            _content = EffectsFactory.Instance.Create(ArtifactEffectName);
            // An EmptyEffect has nothing to show, so it is stopped and dropped here instead of
            // being parented.
            if (_content is EmptyEffect) {
                Logger.Warning("Artifact effect was not not loaded");
                ReleaseContent();
                return;
            }

            _content.SetParent(container);

            // The cast needs the created effect to be a MonoBehaviour; any other implementation
            // throws InvalidCastException here.
            var trans = ((MonoBehaviour)_content).transform;
            trans.localScale = Vector3.one;
            trans.localPosition = Vector3.zero;
			
            // A controller already on the effect object is reused, so a pooled effect does not
            // collect extra components each time it is shown.
            _viewController = trans.GetComponent<ArtifactEffectViewController>();
            if (_viewController == null) {
                _viewController = trans.gameObject.AddComponent<ArtifactEffectViewController>();
            }
            _viewController.Init(_iconId, _rarity);
        }

        public void ReleaseContent() {
            // Returns early when nothing is held, so a second call, or a call after the
            // EmptyEffect path, does nothing.
            if (_content == null) {
                return;
            }
            _content.SetParent(null);
            _content.Stop();
            _content = null;
        }
    }
}
