/*
 * Holds four Material references assigned in the inspector and exposes each through a read-only
 * property. A slot left unassigned reads as null.
 */
namespace Sh.UI
{
	using UnityEngine;
	using UnityEngine.UI;

	public class MaterialsCollection : MonoBehaviour
	{
		[SerializeField]
		private Material _coloredIcon;

		[SerializeField]
		private Material _defaultUI;

		[SerializeField]
		private Material _desaturate;

		[SerializeField]
		private Material _silhouette;

		public Material ColoredIconMaterial
		{
			get
			{
				return this._coloredIcon;
			}
		}

		public Material DefaultUIMaterial
		{
			get
			{
				return this._defaultUI;
			}
		}

		public Material DesaturateMaterial
		{
			get
			{
				return this._desaturate;
			}
		}

		public Material SilhouetteMaterial
		{
			get
			{
				return this._silhouette;
			}
		}
	}
}
