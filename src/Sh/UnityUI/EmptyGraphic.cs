/*
 * A UI graphic that draws nothing. Its mesh is cleared and its dirty calls are ignored, so it
 * takes part in the UI without rendering any vertices.
 */
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class EmptyGraphic : Graphic
    {
        public override void SetMaterialDirty()
        {
        }

        public override void SetVerticesDirty()
        {
        }

        protected override void Awake()
        {
            m_Material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
            base.Awake();
        }

        protected override void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
        }
    }
}
