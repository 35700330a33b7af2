using UnityEngine;

namespace Sh.UnityUI
{
	/// <summary>
	/// A view of one data element in a carousel; the carousel reuses it for other elements.
	/// </summary>
	public interface ICarouselItem<TData>
	{
		TData Data { get; }

		RectTransform Rect { get; }

		void Init(TData data);

		void Clear();

		void Destroy();
	}

	/// <summary>
	/// Makes the views of a carousel.
	/// </summary>
	public interface ICarouselFactory<TData>
	{
		ICarouselItem<TData> Create();
	}
}
