// The engine's stand-in: Slider, which keeps its value within its range and tells its listeners when it changes.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Slider : Selectable
	{
		[Serializable]
		public class SliderEvent : UnityEvent<float> { }

		[SerializeField] private float m_MinValue;
		[SerializeField] private float m_MaxValue = 1f;
		[SerializeField] protected float m_Value;
		private SliderEvent m_OnValueChanged = new SliderEvent();

		public float minValue { get { return m_MinValue; } set { m_MinValue = value; Set(m_Value); } }
		public float maxValue { get { return m_MaxValue; } set { m_MaxValue = value; Set(m_Value); } }
		public SliderEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
		public virtual float value { get { return m_Value; } set { Set(value); } }

		protected virtual void Set(float input)
		{
			// The value is only clamped. Unlike Unity's Slider, no wholeNumbers option rounds it.
			float newValue = Mathf.Clamp(input, m_MinValue, m_MaxValue);
			if (m_Value == newValue) return;
			m_Value = newValue;
			m_OnValueChanged.Invoke(newValue);
		}
	}
}
