/*
 * Keeps a stack of UI styles and applies the top one to style providers, and also defines
 * string-backed style tags and a collection of them. StyleController keeps Default at the bottom
 * of its stack. Each accepted push or pop re-applies the top style to every IStyleProvider under
 * the GUI holder, and each StyleProvider also pulls the current style once in its own Awake.
 * StyleTagCollection serializes plain strings and hands out StyleTag objects through one shared
 * Enumerator, which creates each tag once and then reuses it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sh.UnityUI
{

	public class StyleController : MonoBehaviour, IStyleController
    {
	    /// <summary>
	    /// Default is seeded here and is never pushed or removed, so the list is never empty and
	    /// CurrentStyle always has a last item.
	    /// </summary>
	    private readonly List<StyleType> _styles = new List<StyleType>
	    {
		    StyleType.Default
	    };

	    private StyleType CurrentStyle => _styles[_styles.Count - 1];

	    private void Apply()
        {
            // The true argument includes inactive objects, so hidden panels are restyled too.
            foreach (var styleProvider in Sh.UI.UIUtils.GuiHolder.GetComponentsInChildren<IStyleProvider>(true))
            {
                ApplyCurrentStyle(styleProvider);
            }
        }

	    public StyleType GetCurrentStyle() => CurrentStyle;

	    public void ApplyCurrentStyle(IStyleProvider provider)
	    {
		    provider.ApplyStyle(CurrentStyle);
	    }

	    public void PushStyle(StyleType style)
	    {
		    // Duplicates are refused, so each style appears at most once and a single PopStyle
		    // removes it fully.
		    if (style == StyleType.Default || _styles.Contains(style))
		    {
			    return;
		    }
		    _styles.Add(style);
		    Apply();
	    }

	    public void PopStyle(StyleType style)
	    {
		    if (_styles.Count == 1 || style == StyleType.Default)
		    {
			    return;
		    }
			// Remove takes the style wherever it sits, not only at the top. The current style
			// changes only if the removed style was the top one, but Apply still runs on every
			// call that gets this far.
			_styles.Remove(style);
			Apply();
	    }
	}

    public abstract class StyleProvider : MonoBehaviour, IStyleProvider
    {
	    /// <summary>
	    /// Providers created after a push still receive the active style. The null-conditional
	    /// skips this when the GUI manager has no style controller.
	    /// </summary>
	    protected virtual void Awake()
	    {
		    var styleController = Main.Instance.GuiManager.Styles;
		    styleController?.ApplyCurrentStyle(this);
	    }

	    public abstract void ApplyStyle(StyleType style);
    }

    [System.Serializable]
    public class StyleTag 
    {
        [SerializeField]           
        private string _value;

        public StyleTag(string value)
        {
            _value = value;
        }

        public string Value
        {
            get
            {
                return _value;
            }
        }

        /// <summary>
        /// A tag equals another StyleTag or a plain string with the same text, so tags can be
        /// compared directly against strings.
        /// </summary>
        public override bool Equals(object obj)
        {
            var styleTagObj = obj as StyleTag;
            if (styleTagObj != null)
            {
                return Equals(styleTagObj._value);
            }

            var stringObj = obj as string;
            return stringObj != null && Equals(stringObj);
        }

        public bool Equals(string tag)
        {
            return tag == _value;
        }

        public override int GetHashCode()
        {

            // The text is hashed, so tags that are equal by value share a hash.
            return _value != null ? _value.GetHashCode() : base.GetHashCode();
        }

        public override string ToString()
        {
            return _value;
        }
    }

    /// <summary>
    /// useful for memory
    /// </summary>
    [System.Serializable]
    public class StyleTagCollection : IEnumerable<StyleTag>
    {
        /// <summary>
        /// Only the strings are serialized, and StyleTag objects are created on demand from them.
        /// </summary>
        [SerializeField]
        private List<string> _data;

        private Enumerator _enumerator;

        public int Count
        {
            get
            {
                return GetEnumeratorImpl().Count;
            }
        }

        public StyleTag this[int index]
        {
            get
            {
                return GetEnumeratorImpl()[index];
            }
        }

        public int IndexOf(string value)
        {
            return _data.IndexOf(value);
        }

        public string[] AsArray()
        {
            return _data.ToArray();
        }

        private Enumerator GetEnumeratorImpl()
        {
            // One Enumerator is created lazily and reused for Count, the indexer and every
            // GetEnumerator call, so its tag cache is shared by all of them.
            return _enumerator ?? (_enumerator = new Enumerator(_data));
        }

        public IEnumerator<StyleTag> GetEnumerator()
        {
            return GetEnumeratorImpl();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool Add(StyleTag tag)
        {
            // Duplicate text is refused, and false reports that nothing was added.
            if (_data.Contains(tag.Value))
            {
                return false;
            }
            _data.Add(tag.Value);
            return true;
        }

        public bool Remove(StyleTag tag)
        {
            return _data.Remove(tag.Value);
        }

        public bool Contains(StyleTag tag)
        {
            return _data.Contains(tag.Value);
        }

        /// <summary>
        /// useful for memory
        /// </summary>
        public class Enumerator : IEnumerator<StyleTag>
        {
            private readonly List<string> _data;
            private readonly Dictionary<string, StyleTag> _cache;
            private int _current;

            public Enumerator(List<string> data)
            {
                _data = data;
                // The cache is keyed by text, so each string yields one StyleTag instance for the
                // life of this enumerator.
                _cache = new Dictionary<string, StyleTag>(_data.Count);
                _current = -1;
            }

            public void Dispose()
            {
                // foreach disposes its enumerator when the loop ends, and resetting the position
                // here is what lets the shared enumerator be walked again.
                _current = -1;
            }

            public void Reset()
            {
                // do nothing
            }

            public bool MoveNext()
            {
                if (_data.Count == 0)
                {
                    return false;
                }
                return ++_current < _data.Count;
            }

            public StyleTag Current => this[_current];

            object System.Collections.IEnumerator.Current => Current;

            public int Count => _data.Count;

            public StyleTag this[int index]
            {
                get
                {
                    var tag = _data[index];
                    // This returns the cached tag for this text or creates and stores a new one.
                    // For example, reading index 2 twice returns the same StyleTag object.
                    if (_cache.ContainsKey(tag))
                    {
                        return _cache[tag];
                    }
                    var result = new StyleTag(tag);
                    _cache.Add(tag, result);
                    return result;
                }
            }
        }
    }
}
