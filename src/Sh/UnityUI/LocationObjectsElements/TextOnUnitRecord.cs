/*
 * Popup record that takes a text element from the battle UI pool and fills it with a text and a
 * theme id. It places the element at the container's origin and gives it back to the pool when
 * released.
 */
using Sh.Battle.View;
using Sh.UnityUI;
using UnityEngine;

namespace Sh.UnityUI.LocationObjectsElements {
    public class TextOnUnitRecord : IUnitBattlePopupRecord {
        private readonly string _text;
        private readonly string _themeId;
        private readonly BattleUiEffectsPool _uiEffectsPool;

        private TextOnUnitContent _content;

        public TextOnUnitRecord(string text, string themeId, BattleUiEffectsPool uiEffectPool) {
            _text = text;
            _themeId = themeId;
            _uiEffectsPool = uiEffectPool;
        }

        public void CreateContent(RectTransform container) {
            _content = _uiEffectsPool.GetTextOnUnit();
            // Position and scale are reset after parenting so the pooled element sits at the
            // container's origin at unit size, whatever it had before.
            _content.transform.SetParent(container);
            _content.transform.localPosition = Vector3.zero;
            _content.transform.localScale = Vector3.one;
            _content.Init(_text, _themeId);
        }

        public void ReleaseContent() {
            // Returns early when nothing is held or there is no pool, so repeated releases return
            // the element only once.
            if (_content == null || _uiEffectsPool == null) {
                return;
            }
            _uiEffectsPool.ReleaseTextOnUnit(_content.gameObject);
            _content = null;
        }
    }
}
