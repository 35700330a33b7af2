/*
 * Hands out and takes back pooled UI objects for battle effects: popup items, health bars and
 * text-on-unit content. Init must run before any Get, because it preloads each pool with ten
 * objects and, for the text pool, loads the prefab that creation copies. Anchored objects are
 * tracked by their GameObject so that the pool's output can be matched back to its wrapper, and
 * popup items release their contents before going back. Clear empties all three pools at once.
 * TextOnUnitContent then styles a pooled label from a theme picked by id.
 */
using Sh.Units;
using Sh.UnityUI;
using Sh.UnityUI.LocationObjectsElements;
using Sh.UnityUI.ProgressBars;
using System;
using System.Collections.Generic;
using Sh.UI;
using UnityEngine;

namespace Sh.Battle.View
{
    public class BattleUiEffectsPool
    {
        private readonly AnchoredUiObjectPool<UnitBattlePopupItem> _battlePopupPool = new AnchoredUiObjectPool<UnitBattlePopupItem>();
        private readonly AnchoredUiObjectPool<BaseProgressBar> _healthBarPool = new AnchoredUiObjectPool<BaseProgressBar>();
        private readonly UnitBattlePopupContentPool<TextOnUnitContent> _textOnUnitPool = new UnitBattlePopupContentPool<TextOnUnitContent>();

        public void Init()
        {
            _healthBarPool.Init(10, "HealthBar");
            _battlePopupPool.Init(10, "UnitBattlePopupItem");
            _textOnUnitPool.Init(10, "TextOnUnitContent");
        }

        public AnchoredUiObjectWithComponent<UnitBattlePopupItem> GetPopupItem()
        {
            return _battlePopupPool.Get();
        }
        public AnchoredUiObjectWithComponent<BaseProgressBar> GetHealthBar()
        {
            return _healthBarPool.Get();
        }
        public TextOnUnitContent GetTextOnUnit()
        {
            return _textOnUnitPool.Get();
        }

        /// <summary>
        /// Asks the item's record to release its content before the popup GameObject goes back to
        /// the pool; the GameObject must carry a UnitBattlePopupItem component, or the GetComponent
        /// call yields null and the call on it throws.
        /// </summary>
        public void ReleasePopupItem(GameObject go)
        {
            go.GetComponent<UnitBattlePopupItem>().ReleaseContents();
            _battlePopupPool.Release(go);
        }
        public void ReleaseHealthBar(GameObject go)
        {
            _healthBarPool.Release(go);
        }
        public void ReleaseTextOnUnit(GameObject go)
        {
            _textOnUnitPool.Release(go);
        }

        public void Clear()
        {
            _healthBarPool.Clear();
            _battlePopupPool.Clear();
            _textOnUnitPool.Clear();
        }

        /// <summary>
        /// Pools plain prefab instances loaded from Resources under Prefabs/Gui/Components and
        /// hands back their T component; Get returns null if the prefab has no T on its root.
        /// </summary>
        private class UnitBattlePopupContentPool<T> where T: MonoBehaviour
        {
            private readonly GameObjectPool _pool = new GameObjectPool();
            private GameObject _prefab;

            public void Init(int preloadCount, string prefabName)
            {
                var path = "Prefabs/Gui/Components/" + prefabName;
                // The pool is given Create as its factory, and Create instantiates this prefab, so
                // the prefab has to be set before the pool is initialised.
                _prefab = (GameObject)Resources.Load(path);
                _pool.Init(Create, preloadCount, prefabName, UIUtils.LocationUICanvas.transform);
            }

            private GameObject Create()
            {
                return UnityEngine.Object.Instantiate(_prefab);
            }

            public T Get()
            {
                GameObject go = _pool.Get(true);
                return go.GetComponent<T>();
            }

            public void Release(GameObject go)
            {
                _pool.Release(go);
            }

            public void Clear()
            {
                _pool.Clear();
            }
        }

        /// <summary>
        /// Pools objects built by the GUI factory and keeps a map from each created GameObject to
        /// its wrapper, so Get can return the wrapper for whatever GameObject the pool yields.
        /// </summary>
        private class AnchoredUiObjectPool<T> where T : MonoBehaviour
        {
            private readonly GameObjectPool _pool = new GameObjectPool();
            private readonly Dictionary<GameObject, AnchoredUiObjectWithComponent<T>> _objMap =
                new Dictionary<GameObject, AnchoredUiObjectWithComponent<T>>();

            public void Init(int preloadCount, string prefabName)
            {
                _pool.Init(Create, preloadCount, prefabName, UIUtils.LocationUICanvas.transform);
            }

            private GameObject Create()
            {
                var uiObject = Main.Instance.GuiFactory.CreateAnchoredUiObject<T>();
                var go = uiObject.GetComponent().gameObject;
                // Add throws if the same GameObject is registered twice, and any object the pool
                // yields that did not pass through here makes the lookup in Get throw
                // KeyNotFoundException.
                _objMap.Add(go, uiObject);
                return go;
            }

            public AnchoredUiObjectWithComponent<T> Get()
            {
                GameObject go = _pool.Get(true);
                return _objMap[go];
            }

            public void Release(GameObject go)
            {
                _pool.Release(go);
            }

            public void Clear()
            {
                _pool.Clear();
                // The map is cleared together with the pool so no wrapper outlives the objects it
                // describes.
                _objMap.Clear();
            }
        }
    }

    public class TextOnUnitContent : MonoBehaviour
    {
        [SerializeField] private UnityEngine.UI.Text _label;
        [SerializeField] private UnityEngine.UI.Outline _outline;
        [SerializeField] private UnityEngine.UI.Image _textBackImage;
        [SerializeField] private List<ColorTheme> _themes;

        public void Init(string text, string themeId)
        {
            var theme = GetTheme(themeId);

            _label.text = text;
            _label.fontSize = theme._fontSize;
            _label.color = theme._textColor;
            // The outline is optional on the prefab, while the background image is used without a
            // check.
            if (_outline != null)
            {
                _outline.effectColor = theme._outlineColor;
            }
            _textBackImage.gameObject.SetActive(theme._showBack);
        }

        /// <summary>
        /// Linear search for the first theme whose id matches, so with duplicate ids the earliest
        /// wins; an unknown or null id falls back to a new ColorTheme with font size 80, white
        /// text, black outline and no background.
        /// </summary>
        private ColorTheme GetTheme(string id)
        {
            foreach (var item in _themes)
            {
                if (item._id == id)
                {
                    return item;
                }
            }
            return new ColorTheme();
        }

        [Serializable]
        private class ColorTheme
        {
            public string _id = "default";
            public int _fontSize = 80;
            public Color _textColor = Color.white;
            public Color _outlineColor = Color.black;
            public bool _showBack;
            public string _anim = string.Empty;
        }
    }
}
