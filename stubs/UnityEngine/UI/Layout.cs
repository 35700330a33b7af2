// The engine's stand-in: the UI layout interfaces and components (layout groups, LayoutElement, ContentSizeFitter), LayoutRebuilder and LayoutUtility.
// Layout runs when LayoutRebuilder.ForceRebuildLayoutImmediate is called; the groups place their children with plain arithmetic.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public interface ILayoutElement
	{
		void CalculateLayoutInputHorizontal();
		void CalculateLayoutInputVertical();
		float minWidth { get; }
		float preferredWidth { get; }
		float flexibleWidth { get; }
		float minHeight { get; }
		float preferredHeight { get; }
		float flexibleHeight { get; }
		int layoutPriority { get; }
	}

	public interface ILayoutController
	{
		void SetLayoutHorizontal();
		void SetLayoutVertical();
	}

	public interface ILayoutSelfController : ILayoutController { }

	public abstract class LayoutGroup : UIBehaviour, ILayoutElement, ILayoutController
	{
		[SerializeField] protected RectOffset m_Padding = new RectOffset();
		[SerializeField] protected TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;
		protected DrivenRectTransformTracker m_Tracker;

		private Vector2 m_TotalMinSize = Vector2.zero;
		private Vector2 m_TotalPreferredSize = Vector2.zero;
		private Vector2 m_TotalFlexibleSize = Vector2.zero;
		private readonly List<RectTransform> m_RectChildren = new List<RectTransform>();

		public RectOffset padding { get { return m_Padding; } set { SetProperty(ref m_Padding, value); } }
		public TextAnchor childAlignment { get { return m_ChildAlignment; } set { SetProperty(ref m_ChildAlignment, value); } }
		protected RectTransform rectTransform { get { return transform as RectTransform; } }
		protected List<RectTransform> rectChildren { get { return m_RectChildren; } }

		public virtual void CalculateLayoutInputHorizontal()
		{
			m_RectChildren.Clear();
			foreach (Transform child in rectTransform)
			{
				var rect = child as RectTransform;
				if (rect == null || !rect.gameObject.activeInHierarchy) continue;
				bool ignored = false;
				foreach (LayoutElement element in rect.GetComponents<LayoutElement>())
					if (element.isActiveAndEnabled) ignored |= element.ignoreLayout;
				if (!ignored) m_RectChildren.Add(rect);
			}
			m_Tracker.Clear();
		}

		public abstract void CalculateLayoutInputVertical();
		public abstract void SetLayoutHorizontal();
		public abstract void SetLayoutVertical();

		public virtual float minWidth { get { return GetTotalMinSize(0); } }
		public virtual float preferredWidth { get { return GetTotalPreferredSize(0); } }
		public virtual float flexibleWidth { get { return GetTotalFlexibleSize(0); } }
		public virtual float minHeight { get { return GetTotalMinSize(1); } }
		public virtual float preferredHeight { get { return GetTotalPreferredSize(1); } }
		public virtual float flexibleHeight { get { return GetTotalFlexibleSize(1); } }
		public virtual int layoutPriority { get { return 0; } }

		protected float GetTotalMinSize(int axis) { return m_TotalMinSize[axis]; }
		protected float GetTotalPreferredSize(int axis) { return m_TotalPreferredSize[axis]; }
		protected float GetTotalFlexibleSize(int axis) { return m_TotalFlexibleSize[axis]; }

		protected float GetStartOffset(int axis, float requiredSpaceWithoutPadding)
		{
			float requiredSpace = requiredSpaceWithoutPadding + (axis == 0 ? padding.horizontal : padding.vertical);
			float availableSpace = rectTransform.rect.size[axis];
			float surplusSpace = availableSpace - requiredSpace;
			float alignmentOnAxis = GetAlignmentOnAxis(axis);
			return (axis == 0 ? padding.left : padding.top) + surplusSpace * alignmentOnAxis;
		}

		protected float GetAlignmentOnAxis(int axis)
		{
			if (axis == 0) return (int)childAlignment % 3 * 0.5f;
			return (int)childAlignment / 3 * 0.5f;
		}

		protected void SetLayoutInputForAxis(float totalMin, float totalPreferred, float totalFlexible, int axis)
		{
			m_TotalMinSize[axis] = totalMin;
			m_TotalPreferredSize[axis] = totalPreferred;
			m_TotalFlexibleSize[axis] = totalFlexible;
		}

		// Places a child along an axis, measured from the top-left corner of this rect.
		protected void SetChildAlongAxis(RectTransform rect, int axis, float pos)
		{
			if (rect == null) return;
			m_Tracker.Add(this, rect, DrivenTransformProperties.Anchors | (axis == 0 ? DrivenTransformProperties.AnchoredPositionX : DrivenTransformProperties.AnchoredPositionY));
			rect.anchorMin = Vector2.up;
			rect.anchorMax = Vector2.up;
			Vector2 anchoredPosition = rect.anchoredPosition;
			anchoredPosition[axis] = axis == 0 ? pos + rect.sizeDelta[axis] * rect.pivot[axis] : -pos - rect.sizeDelta[axis] * (1f - rect.pivot[axis]);
			rect.anchoredPosition = anchoredPosition;
		}

		protected void SetChildAlongAxis(RectTransform rect, int axis, float pos, float size)
		{
			if (rect == null) return;
			m_Tracker.Add(this, rect, DrivenTransformProperties.Anchors | (axis == 0
				? DrivenTransformProperties.AnchoredPositionX | DrivenTransformProperties.SizeDeltaX
				: DrivenTransformProperties.AnchoredPositionY | DrivenTransformProperties.SizeDeltaY));
			rect.anchorMin = Vector2.up;
			rect.anchorMax = Vector2.up;
			Vector2 sizeDelta = rect.sizeDelta;
			sizeDelta[axis] = size;
			rect.sizeDelta = sizeDelta;
			Vector2 anchoredPosition = rect.anchoredPosition;
			anchoredPosition[axis] = axis == 0 ? pos + size * rect.pivot[axis] : -pos - size * (1f - rect.pivot[axis]);
			rect.anchoredPosition = anchoredPosition;
		}

		protected void SetProperty<T>(ref T currentValue, T newValue)
		{
			if ((currentValue == null && newValue == null) || (currentValue != null && currentValue.Equals(newValue))) return;
			currentValue = newValue;
			SetDirty();
		}

		/// <summary>
		/// This is empty here, whereas Unity's marks the layout for rebuild while the group is
		/// active, so a changed property takes effect only when ForceRebuildLayoutImmediate runs.
		/// </summary>
		protected void SetDirty() { }

		protected override void OnDisable()
		{
			m_Tracker.Clear();
			base.OnDisable();
		}
	}

	public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
	{
		[SerializeField] protected float m_Spacing;
		[SerializeField] protected bool m_ChildForceExpandWidth = true;
		[SerializeField] protected bool m_ChildForceExpandHeight = true;
		[SerializeField] protected bool m_ChildControlWidth = true;
		[SerializeField] protected bool m_ChildControlHeight = true;

		public float spacing { get { return m_Spacing; } set { SetProperty(ref m_Spacing, value); } }
		/// <summary>
		/// Of the control and expand flags, only childControlHeight can be set from code here,
		/// while Unity exposes all four.
		/// </summary>
		public bool childControlHeight { get { return m_ChildControlHeight; } set { SetProperty(ref m_ChildControlHeight, value); } }

		private float ChildSize(RectTransform child, int axis, bool controlSize, out float min, out float flexible)
		{
			if (controlSize)
			{
				min = LayoutUtility.GetMinSize(child, axis);
				flexible = LayoutUtility.GetFlexibleSize(child, axis);
				return Mathf.Max(min, LayoutUtility.GetPreferredSize(child, axis));
			}
			min = child.sizeDelta[axis];
			flexible = 0f;
			return min;
		}

		protected void CalcAlongAxis(int axis, bool isVertical)
		{
			float combinedPadding = axis == 0 ? padding.horizontal : padding.vertical;
			bool controlSize = axis == 0 ? m_ChildControlWidth : m_ChildControlHeight;
			bool childForceExpandSize = axis == 0 ? m_ChildForceExpandWidth : m_ChildForceExpandHeight;
			float totalMin = combinedPadding, totalPreferred = combinedPadding, totalFlexible = 0f;
			bool alongOtherAxis = isVertical ^ (axis == 1);
			for (int i = 0; i < rectChildren.Count; i++)
			{
				float min, flexible;
				float preferred = ChildSize(rectChildren[i], axis, controlSize, out min, out flexible);
				if (childForceExpandSize) flexible = Mathf.Max(flexible, 1f);
				if (alongOtherAxis)
				{
					totalMin = Mathf.Max(min + combinedPadding, totalMin);
					totalPreferred = Mathf.Max(preferred + combinedPadding, totalPreferred);
					totalFlexible = Mathf.Max(flexible, totalFlexible);
				}
				else
				{
					totalMin += min + spacing;
					totalPreferred += preferred + spacing;
					totalFlexible += flexible;
				}
			}
			if (!alongOtherAxis && rectChildren.Count > 0)
			{
				totalMin -= spacing;
				totalPreferred -= spacing;
			}
			totalPreferred = Mathf.Max(totalMin, totalPreferred);
			SetLayoutInputForAxis(totalMin, totalPreferred, totalFlexible, axis);
		}

		protected void SetChildrenAlongAxis(int axis, bool isVertical)
		{
			float size = rectTransform.rect.size[axis];
			bool controlSize = axis == 0 ? m_ChildControlWidth : m_ChildControlHeight;
			bool childForceExpandSize = axis == 0 ? m_ChildForceExpandWidth : m_ChildForceExpandHeight;
			float alignmentOnAxis = GetAlignmentOnAxis(axis);
			bool alongOtherAxis = isVertical ^ (axis == 1);
			if (alongOtherAxis)
			{
				float innerSize = size - (axis == 0 ? padding.horizontal : padding.vertical);
				for (int i = 0; i < rectChildren.Count; i++)
				{
					RectTransform child = rectChildren[i];
					float min, flexible;
					float preferred = ChildSize(child, axis, controlSize, out min, out flexible);
					if (childForceExpandSize) flexible = Mathf.Max(flexible, 1f);
					float requiredSpace = Mathf.Clamp(innerSize, min, flexible > 0 ? size : preferred);
					float startOffset = GetStartOffset(axis, requiredSpace);
					if (controlSize)
						SetChildAlongAxis(child, axis, startOffset, requiredSpace);
					else
						SetChildAlongAxis(child, axis, startOffset + (requiredSpace - child.sizeDelta[axis]) * alignmentOnAxis);
				}
				return;
			}
			float pos = axis == 0 ? padding.left : padding.top;
			float surplus = size - GetTotalPreferredSize(axis);
			float itemFlexibleMultiplier = 0f;
			if (surplus > 0f)
			{
				if (GetTotalFlexibleSize(axis) == 0f)
					pos = GetStartOffset(axis, GetTotalPreferredSize(axis) - (axis == 0 ? padding.horizontal : padding.vertical));
				else
					itemFlexibleMultiplier = surplus / GetTotalFlexibleSize(axis);
			}
			for (int i = 0; i < rectChildren.Count; i++)
			{
				RectTransform child = rectChildren[i];
				float min, flexible;
				// When the preferred sizes overflow the rect, each child still gets its preferred
				// size and the row runs past the edge, whereas Unity lerps every child from its
				// minimum toward its preferred size; two children of minimum 50 and preferred 100
				// in a 150 rect get 100 each here and 75 each in Unity.
				float childSize = ChildSize(child, axis, controlSize, out min, out flexible);
				if (childForceExpandSize) flexible = Mathf.Max(flexible, 1f);
				childSize += flexible * itemFlexibleMultiplier;
				if (controlSize)
					SetChildAlongAxis(child, axis, pos, childSize);
				else
					SetChildAlongAxis(child, axis, pos + (childSize - child.sizeDelta[axis]) * alignmentOnAxis);
				pos += childSize + spacing;
			}
		}
	}

	public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
	{
		public override void CalculateLayoutInputHorizontal()
		{
			base.CalculateLayoutInputHorizontal();
			CalcAlongAxis(0, false);
		}

		public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, false); }
		public override void SetLayoutHorizontal() { SetChildrenAlongAxis(0, false); }
		public override void SetLayoutVertical() { SetChildrenAlongAxis(1, false); }
	}

	public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
	{
		public override void CalculateLayoutInputHorizontal()
		{
			base.CalculateLayoutInputHorizontal();
			CalcAlongAxis(0, true);
		}

		public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, true); }
		public override void SetLayoutHorizontal() { SetChildrenAlongAxis(0, true); }
		public override void SetLayoutVertical() { SetChildrenAlongAxis(1, true); }
	}

	public class GridLayoutGroup : LayoutGroup
	{
		public enum Corner { UpperLeft = 0, UpperRight = 1, LowerLeft = 2, LowerRight = 3 }
		public enum Axis { Horizontal = 0, Vertical = 1 }
		public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }

		[SerializeField] protected Corner m_StartCorner = Corner.UpperLeft;
		[SerializeField] protected Axis m_StartAxis = Axis.Horizontal;
		[SerializeField] protected Vector2 m_CellSize = new Vector2(100f, 100f);
		[SerializeField] protected Vector2 m_Spacing = Vector2.zero;
		[SerializeField] protected Constraint m_Constraint = Constraint.Flexible;
		[SerializeField] protected int m_ConstraintCount = 2;

		public Vector2 cellSize { get { return m_CellSize; } set { SetProperty(ref m_CellSize, value); } }
		public Vector2 spacing { get { return m_Spacing; } set { SetProperty(ref m_Spacing, value); } }
		public Constraint constraint { get { return m_Constraint; } set { SetProperty(ref m_Constraint, value); } }
		public int constraintCount { get { return m_ConstraintCount; } set { SetProperty(ref m_ConstraintCount, Mathf.Max(1, value)); } }

		// The number of columns: fixed, from the fixed row count, or as many cells as the width holds.
		private int ColumnCount()
		{
			int count = Mathf.Max(1, rectChildren.Count);
			if (m_Constraint == Constraint.FixedColumnCount) return m_ConstraintCount;
			if (m_Constraint == Constraint.FixedRowCount) return Mathf.CeilToInt(count / (float)m_ConstraintCount - 0.001f);
			float width = rectTransform.rect.size.x;
			return Mathf.Max(1, Mathf.FloorToInt((width - padding.horizontal + spacing.x + 0.001f) / (cellSize.x + spacing.x)));
		}

		public override void CalculateLayoutInputHorizontal()
		{
			base.CalculateLayoutInputHorizontal();
			int columns = m_Constraint == Constraint.Flexible ? Mathf.CeilToInt(Mathf.Sqrt(rectChildren.Count)) : ColumnCount();
			float size = padding.horizontal + (cellSize.x + spacing.x) * columns - spacing.x;
			SetLayoutInputForAxis(m_Constraint == Constraint.Flexible ? padding.horizontal + cellSize.x : size, size, -1f, 0);
		}

		public override void CalculateLayoutInputVertical()
		{
			int rows = m_Constraint == Constraint.FixedRowCount ? m_ConstraintCount : Mathf.CeilToInt(rectChildren.Count / (float)ColumnCount() - 0.001f);
			float size = padding.vertical + (cellSize.y + spacing.y) * rows - spacing.y;
			SetLayoutInputForAxis(size, size, -1f, 1);
		}

		public override void SetLayoutHorizontal() { SetCellsAlongAxis(0); }
		public override void SetLayoutVertical() { SetCellsAlongAxis(1); }

		private void SetCellsAlongAxis(int axis)
		{
			if (axis == 0)
			{
				foreach (RectTransform rect in rectChildren)
				{
					m_Tracker.Add(this, rect, DrivenTransformProperties.Anchors | DrivenTransformProperties.AnchoredPosition | DrivenTransformProperties.SizeDelta);
					rect.anchorMin = Vector2.up;
					rect.anchorMax = Vector2.up;
					rect.sizeDelta = cellSize;
				}
				return;
			}
			int count = rectChildren.Count;
			if (count == 0) return;
			int columns = Mathf.Clamp(ColumnCount(), 1, count);
			int rows = Mathf.CeilToInt(count / (float)columns);
			int cornerX = (int)m_StartCorner % 2;
			int cornerY = (int)m_StartCorner / 2;
			int cellsPerMainAxis = m_StartAxis == Axis.Horizontal ? columns : rows;
			var required = new Vector2(columns * cellSize.x + (columns - 1) * spacing.x, rows * cellSize.y + (rows - 1) * spacing.y);
			var startOffset = new Vector2(GetStartOffset(0, required.x), GetStartOffset(1, required.y));
			for (int i = 0; i < count; i++)
			{
				int positionX = m_StartAxis == Axis.Horizontal ? i % cellsPerMainAxis : i / cellsPerMainAxis;
				int positionY = m_StartAxis == Axis.Horizontal ? i / cellsPerMainAxis : i % cellsPerMainAxis;
				if (cornerX == 1) positionX = columns - 1 - positionX;
				if (cornerY == 1) positionY = rows - 1 - positionY;
				SetChildAlongAxis(rectChildren[i], 0, startOffset.x + (cellSize.x + spacing.x) * positionX, cellSize.x);
				SetChildAlongAxis(rectChildren[i], 1, startOffset.y + (cellSize.y + spacing.y) * positionY, cellSize.y);
			}
		}
	}

	public class LayoutElement : UIBehaviour, ILayoutElement
	{
		[SerializeField] private bool m_IgnoreLayout;
		[SerializeField] private float m_MinWidth = -1f;
		[SerializeField] private float m_MinHeight = -1f;
		[SerializeField] private float m_PreferredWidth = -1f;
		[SerializeField] private float m_PreferredHeight = -1f;
		[SerializeField] private float m_FlexibleWidth = -1f;
		[SerializeField] private float m_FlexibleHeight = -1f;
		[SerializeField] private int m_LayoutPriority = 1;

		/// <summary>
		/// These setters only store the value, whereas Unity's mark the layout dirty when a value
		/// changes.
		/// </summary>
		public virtual bool ignoreLayout { get { return m_IgnoreLayout; } set { m_IgnoreLayout = value; } }
		public virtual void CalculateLayoutInputHorizontal() { }
		public virtual void CalculateLayoutInputVertical() { }
		public virtual float minWidth { get { return m_MinWidth; } set { m_MinWidth = value; } }
		public virtual float minHeight { get { return m_MinHeight; } set { m_MinHeight = value; } }
		public virtual float preferredWidth { get { return m_PreferredWidth; } set { m_PreferredWidth = value; } }
		public virtual float preferredHeight { get { return m_PreferredHeight; } set { m_PreferredHeight = value; } }
		public virtual float flexibleWidth { get { return m_FlexibleWidth; } set { m_FlexibleWidth = value; } }
		public virtual float flexibleHeight { get { return m_FlexibleHeight; } set { m_FlexibleHeight = value; } }
		public virtual int layoutPriority { get { return m_LayoutPriority; } set { m_LayoutPriority = value; } }
	}

	/// <summary>
	/// This has no fit modes and is no layout controller here, so a rebuild never resizes its
	/// object, whereas Unity's fitter sets the rect's size to its minimum or preferred size on each
	/// fitted axis.
	/// </summary>
	public class ContentSizeFitter : UIBehaviour
	{
	}

	public static class LayoutUtility
	{
		public static float GetMinSize(RectTransform rect, int axis) { return axis == 0 ? GetMinWidth(rect) : GetMinHeight(rect); }
		public static float GetPreferredSize(RectTransform rect, int axis) { return axis == 0 ? GetPreferredWidth(rect) : GetPreferredHeight(rect); }
		public static float GetFlexibleSize(RectTransform rect, int axis) { return axis == 0 ? GetFlexibleWidth(rect) : GetFlexibleHeight(rect); }

		public static float GetMinWidth(RectTransform rect) { return GetLayoutProperty(rect, e => e.minWidth, 0f); }
		public static float GetPreferredWidth(RectTransform rect) { return Mathf.Max(GetMinWidth(rect), GetLayoutProperty(rect, e => e.preferredWidth, 0f)); }
		public static float GetFlexibleWidth(RectTransform rect) { return GetLayoutProperty(rect, e => e.flexibleWidth, 0f); }
		public static float GetMinHeight(RectTransform rect) { return GetLayoutProperty(rect, e => e.minHeight, 0f); }
		public static float GetPreferredHeight(RectTransform rect) { return Mathf.Max(GetMinHeight(rect), GetLayoutProperty(rect, e => e.preferredHeight, 0f)); }
		public static float GetFlexibleHeight(RectTransform rect) { return GetLayoutProperty(rect, e => e.flexibleHeight, 0f); }

		// As the engine does: the largest value among the enabled layout elements of the highest priority; negative values are unset.
		public static float GetLayoutProperty(RectTransform rect, System.Func<ILayoutElement, float> property, float defaultValue)
		{
			// Only a null rect gives 0 here; Unity also gives 0 when the rect's object is inactive
			// in the hierarchy, where this stub still reads its elements.
			if (rect == null) return 0f;
			float result = defaultValue;
			int priority = int.MinValue;
			foreach (ILayoutElement element in rect.GetComponents<ILayoutElement>())
			{
				if (element is Behaviour b && !b.isActiveAndEnabled) continue;
				float value = property(element);
				if (value < 0f) continue;
				if (element.layoutPriority > priority)
				{
					result = value;
					priority = element.layoutPriority;
				}
				else if (element.layoutPriority == priority && value > result)
					result = value;
			}
			return result;
		}
	}

	public class LayoutRebuilder
	{
		// Runs the layout of the subtree at once: sizes bottom-up, then placement top-down, horizontal before vertical.
		public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
		{
			if (layoutRoot == null) return;
			// No enabled check follows, so disabled elements and controllers take part too,
			// whereas Unity strips disabled behaviours before it calculates or controls layout.
			ILayoutElement[] elements = layoutRoot.GetComponentsInChildren<ILayoutElement>();
			ILayoutController[] controllers = layoutRoot.GetComponentsInChildren<ILayoutController>();
			for (int i = elements.Length - 1; i >= 0; i--) elements[i].CalculateLayoutInputHorizontal();
			foreach (ILayoutController c in controllers) c.SetLayoutHorizontal();
			for (int i = elements.Length - 1; i >= 0; i--) elements[i].CalculateLayoutInputVertical();
			foreach (ILayoutController c in controllers) c.SetLayoutVertical();
		}

		// The engine rebuilds marked layouts before the next frame is drawn; nothing is drawn here.
		public static void MarkLayoutForRebuild(RectTransform rect) { }
	}
}
