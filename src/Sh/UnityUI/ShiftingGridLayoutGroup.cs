/*
 * Lays out children as a grid of fixed-size cells. With a horizontal start axis, rows are balanced
 * to near-equal lengths, and the shorter rows after the longer ones shift right by half a step,
 * which gives a staggered pattern. It plugs into Unity's layout pass as a LayoutGroup. The two
 * CalculateLayoutInput methods report min and preferred sizes, SetLayoutHorizontal then sizes and
 * anchors each child, and SetLayoutVertical builds the rows and places every child. The start
 * corner flips the order of rows and the order of items within each row.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
    public class ShiftingGridLayoutGroup : LayoutGroup
    {
        /// <summary>
        /// In SetCellsAlongAxis, value % 2 selects right (1) or left (0), and value / 2 selects
        /// lower (1) or upper (0).
        /// </summary>
        public enum Corner
        {
            UpperLeft = 0,
            UpperRight = 1,
            LowerLeft = 2,
            LowerRight = 3
        }

        public enum Axis
        {
            Horizontal = 0,
            Vertical = 1
        }

        /// <summary>
        /// Flexible derives the counts from the rect size. The Fixed values take one count from
        /// m_ConstraintCount and derive the other from the child count.
        /// </summary>
        public enum Constraint
        {
            Flexible = 0,
            FixedColumnCount = 1,
            FixedRowCount = 2
        }

        [SerializeField]
        protected Corner m_StartCorner = Corner.UpperLeft;

        [SerializeField]
        protected Axis m_StartAxis = Axis.Horizontal;

        [SerializeField]
        protected Vector2 m_CellSize = new Vector2(100, 100);

        [SerializeField]
        protected Vector2 m_Spacing = Vector2.zero;

        [SerializeField]
        protected Constraint m_Constraint = Constraint.Flexible;

        [SerializeField]
        protected int m_ConstraintCount = 2;

        protected ShiftingGridLayoutGroup()
        {
        }
        
        /// <summary>
        /// Each setter goes through LayoutGroup.SetProperty, which stores the value and marks the
        /// layout dirty only when the value actually changed.
        /// </summary>
        public Corner startCorner { get { return m_StartCorner; } set { SetProperty(ref m_StartCorner, value); } }
        public Axis startAxis { get { return m_StartAxis; } set { SetProperty(ref m_StartAxis, value); } }
        public Vector2 cellSize { get { return m_CellSize; } set { SetProperty(ref m_CellSize, value); } }
        public Vector2 spacing { get { return m_Spacing; } set { SetProperty(ref m_Spacing, value); } }
        public Constraint constraint { get { return m_Constraint; } set { SetProperty(ref m_Constraint, value); } }
        /// <summary>
        /// The value is clamped to at least 1 because the count is used as a divisor in the layout
        /// math.
        /// </summary>
        public int constraintCount { get { return m_ConstraintCount; } set { SetProperty(ref m_ConstraintCount, Mathf.Max(1, value)); } }

        public override void CalculateLayoutInputHorizontal()
        {
            base.CalculateLayoutInputHorizontal();

            int minColumns = 0;
            int preferredColumns = 0;
            if (m_Constraint == Constraint.FixedColumnCount)
            {
                minColumns = preferredColumns = m_ConstraintCount;
            }
            else if (m_Constraint == Constraint.FixedRowCount)
            {
                // Subtracting 0.001 keeps an exact quotient from rounding up through float error.
                // For example, 7 children in 2 rows gives ceil(3.499) = 4 columns, and 6 children
                // in 3 rows gives 2.
                minColumns = preferredColumns = Mathf.CeilToInt(rectChildren.Count / (float)m_ConstraintCount - 0.001f);
            }
            else
            {
                minColumns = 1;
                // Flexible prefers a roughly square grid: 10 children give ceil(√10) = 4 columns.
                preferredColumns = Mathf.CeilToInt(Mathf.Sqrt(rectChildren.Count));
            }

            // The width is the padding plus n cells and n-1 gaps. For example, cell 100, spacing
            // 10, 4 columns and no padding give 430. A flexible width of -1 means none, and 0
            // selects the horizontal axis.
            SetLayoutInputForAxis(
                padding.horizontal + (cellSize.x + spacing.x) * minColumns - spacing.x,
                padding.horizontal + (cellSize.x + spacing.x) * preferredColumns - spacing.x,
                -1, 0);
        }

        public override void CalculateLayoutInputVertical()
        {
            int minRows = 0;
            if (m_Constraint == Constraint.FixedColumnCount)
            {
                minRows = Mathf.CeilToInt(rectChildren.Count / (float)m_ConstraintCount - 0.001f);
            }
            else if (m_Constraint == Constraint.FixedRowCount)
            {
                minRows = m_ConstraintCount;
            }
            else
            {
                float width = rectTransform.rect.size.x;
                // This counts the columns that fit the current width. Spacing is added back
                // because the last cell has no trailing gap, and the 0.001 absorbs float rounding.
                // For example, width 430 with cell 100 and spacing 10 fits floor(440.001/110) = 4.
                int cellCountX = Mathf.Max(1, Mathf.FloorToInt((width - padding.horizontal + spacing.x + 0.001f) / (cellSize.x + spacing.x)));
                minRows = Mathf.CeilToInt(rectChildren.Count / (float)cellCountX);
            }

            // Min and preferred height are equal, so the group asks for exactly the height its
            // rows need.
            float minSpace = padding.vertical + (cellSize.y + spacing.y) * minRows - spacing.y;
            SetLayoutInputForAxis(minSpace, minSpace, -1, 1);
        }

        public override void SetLayoutHorizontal()
        {
            SetCellsAlongAxis(0);
        }

        public override void SetLayoutVertical()
        {
            SetCellsAlongAxis(1);
        }

        private void SetCellsAlongAxis(int axis)
        {
            // Normally a Layout Controller should only set horizontal values when invoked for the horizontal axis
            // and only vertical values when invoked for the vertical axis.
            // However, in this case we set both the horizontal and vertical position when invoked for the vertical axis.
            // Since we only set the horizontal position and not the size, it shouldn't affect children's layout,
            // and thus shouldn't break the rule that all horizontal layout must be calculated before all vertical layout.

            if (axis == 0)
            {
                // Only set the sizes when invoked for horizontal axis, not the positions.
                for (int i = 0; i < rectChildren.Count; i++)
                {
                    RectTransform rect = rectChildren[i];

                    // Registering with m_Tracker marks these properties as driven by this group,
                    // which locks them in the Inspector.
                    m_Tracker.Add(this, rect, DrivenTransformProperties.Anchors | DrivenTransformProperties.AnchoredPosition | DrivenTransformProperties.SizeDelta);

                    // The anchors go at the top-left corner (0,1), because SetChildAlongAxis
                    // measures positions from there.
                    rect.anchorMin = Vector2.up;
                    rect.anchorMax = Vector2.up;
                    rect.sizeDelta = cellSize;
                }
                return;
            }

            float width = rectTransform.rect.size.x;
            float height = rectTransform.rect.size.y;

            int cellCountX = 1;
            int cellCountY = 1;
            if (m_Constraint == Constraint.FixedColumnCount)
            {
                cellCountX = m_ConstraintCount;
                cellCountY = Mathf.CeilToInt(rectChildren.Count / (float)cellCountX - 0.001f);
            }
            else if (m_Constraint == Constraint.FixedRowCount)
            {
                cellCountY = m_ConstraintCount;
                cellCountX = Mathf.CeilToInt(rectChildren.Count / (float)cellCountY - 0.001f);
            }
            else
            {
                // A non-positive step cannot divide the space, so the count is left unbounded and
                // every child fits on one line.
                if (cellSize.x + spacing.x <= 0)
                    cellCountX = int.MaxValue;
                else
                    cellCountX = Mathf.Max(1, Mathf.FloorToInt((width - padding.horizontal + spacing.x + 0.001f) / (cellSize.x + spacing.x)));

                if (cellSize.y + spacing.y <= 0)
                    cellCountY = int.MaxValue;
                else
                    cellCountY = Mathf.Max(1, Mathf.FloorToInt((height - padding.vertical + spacing.y + 0.001f) / (cellSize.y + spacing.y)));
            }

            // For example, LowerRight (3) gives cornerX 1 and cornerY 1, and UpperRight (1) gives
            // cornerX 1 and cornerY 0.
            int cornerX = (int)startCorner % 2;
            int cornerY = (int)startCorner / 2;

            int cellsPerMainAxis, actualCellCountX, actualCellCountY;
            var rowCollection = new RowCollection();
            if (startAxis == Axis.Horizontal)
            {
                // Fit this grid to match json design
                if (rectChildren.Count > 0 && rectChildren.Count > cellCountX)
                {
                    // This is the number of rows needed at cellCountX per row, rounded up.
                    // Children are then spread evenly: each row gets startCount, and the first
                    // rest rows get one more. For example, 7 children with 3 columns give 3 rows,
                    // startCount 2 and rest 1, so the rows hold 3, 2 and 2.
                    int rowCount = (rectChildren.Count-1) / cellCountX + 1;
                    int startCount = rectChildren.Count / rowCount;
                    int rest = rectChildren.Count % rowCount;
                    var curIndex = -1;
                    // This is set once a row takes an extra item. Every later row without one is
                    // shifted by half a cell plus half the spacing, so in the 3, 2, 2 example the
                    // two short rows sit centred under the gaps of the first row.
                    bool fliOffset = false;
                    for (int i = 0; i < rowCount; i++)
                    {
                        var data = new RowData();
                        for (int j = 0; j < startCount; j++)
                        {
                            if (++curIndex >= rectChildren.Count)
                                break;
                            data.Add(rectChildren[curIndex]);
                        }
                        if (rest > 0)
                        {
                            // The extra item is the next child in order, so children stay in
                            // sequence row by row.
                            data.Add(rectChildren[++curIndex]);
                            rest--;
                            fliOffset = true;
                        }
                        else if (fliOffset)
                        {
                            data.Offset = (cellSize.x + m_Spacing.x) / 2;
                        }
                        if (data.Count > 0)
                            rowCollection.Add(data);
                    }

                    // The longest row caps the column count used to size the block.
                    var rowLength = rowCollection.Rows.Select(r => r.Count).Max();
                    actualCellCountX = Mathf.Clamp(cellCountX, 1, rowLength);
                    actualCellCountY = rowCollection.Rows.Count;
                }
                else
                {
                    // All the children fit in one row, and that row wraps the live rectChildren
                    // list itself rather than a copy.
                    actualCellCountX = Mathf.Clamp(cellCountX, 1, rectChildren.Count);
                    actualCellCountY = 1;
                    rowCollection.Add(new RowData(rectChildren));
                }
            }
            else
            {
                Logger.Warning("ShoftingGrid vertical layuout not implemented");
                cellsPerMainAxis = cellCountY;
                actualCellCountY = Mathf.Clamp(cellCountY, 1, rectChildren.Count);
                actualCellCountX = Mathf.Clamp(cellCountX, 1, Mathf.CeilToInt(rectChildren.Count / (float)cellsPerMainAxis));
            }

            // This is the size of the whole block, n cells and n-1 gaps per axis. GetStartOffset
            // aligns it inside the padded rect according to childAlignment.
            Vector2 requiredSpace = new Vector2(
                actualCellCountX * cellSize.x + (actualCellCountX - 1) * spacing.x,
                actualCellCountY * cellSize.y + (actualCellCountY - 1) * spacing.y
                );
            Vector2 startOffset = new Vector2(
                GetStartOffset(0, requiredSpace.x),
                GetStartOffset(1, requiredSpace.y)
                );

            for (int i = 0; i < rowCollection.Rows.Count; i++)
            {
                var row = rowCollection.Rows[i];
                var outerIndex = i;
                // Starting from a lower corner reverses the row order, so the first row ends up at
                // the bottom.
                if (cornerY == 1)
                {
                    outerIndex = rowCollection.Rows.Count - 1 - outerIndex;
                }

                for (int j = 0; j < row.Items.Count; j++)
                {
                    RectTransform child = row.Items[j];
                    var innerIndex = j;
                    // Starting from a right corner reverses the order within each row, using that
                    // row's own length, so short rows are mirrored against their own end.
                    if (cornerX == 1)
                    {
                        innerIndex = row.Count - 1 - innerIndex;
                    } 
                    // row.Offset adds the half-step stagger. For example, with cell 100 and
                    // spacing 10, the second item of a shifted row lands at startOffset.x + 110 +
                    // 55.
                    float xPos = startOffset.x + (cellSize[0] + spacing[0]) * innerIndex + row.Offset;
                    SetChildAlongAxis(child, 0, xPos, cellSize[0]);

                    float yPos = startOffset.y + (cellSize[1] + spacing[1]) * outerIndex;
                    SetChildAlongAxis(child, 1, yPos, cellSize[1]);
                }
            }
        }


        /// <summary>
        /// Holds the children of one row and the horizontal shift applied to every item in it.
        /// </summary>
        private class RowData
        {
            private readonly List<RectTransform> _items;

            public RowData()
            {
                _items = new List<RectTransform>();
            }

            /// <summary>
            /// The given list itself is kept, so adding to this row adds to that list.
            /// </summary>
            public RowData(List<RectTransform> items)
            {
                _items = items;
            }

            public List<RectTransform> Items
            {
                get { return _items;}
            }

            public int Count
            {
                get { return _items.Count;}
            }

            public float Offset { get; set; }

            public void Add(RectTransform item)
            {
                _items.Add(item);
            }
        }

        private class RowCollection
        {
            private readonly List<RowData> _rows = new List<RowData>();

            public List<RowData> Rows
            {
                get { return _rows; }
            }

            public void Add(RowData row)
            {
                _rows.Add(row);
            }
        }

    }
}
