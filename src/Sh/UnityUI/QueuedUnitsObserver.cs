namespace Sh.UnityUI
{
	using System.Collections;
	using System.Collections.Generic;
	using Sh.Units;
	using UnityEngine;
	using UnityEngine.UI;

	public class QueuedUnitsObserver : MonoBehaviour
	{
		/// <summary>
		/// Дополнительный контейнер, чтобы двигать отдельно.
		/// </summary>
		[SerializeField]
		private RectTransform _contentTransform;

		/// <summary>
		/// Компонент длины очереди.
		/// </summary>
		[SerializeField]
		private Text _countLabel;

		/// <summary>
		/// Если очередь была пустая, то не показываем индикатор.
		/// </summary>
		private bool _wasRunning;

		/// <summary>
		/// Тряска UI
		/// </summary>
		private IEnumerator _shakeRoutined;

		/// <summary>
		/// Амплитуда синуса при тряске.
		/// </summary>
		private const float Amplitude = 50f;

		/// <summary>
		/// Частота колебаний в секунду.
		/// </summary>
		private const float Frequency = 5f;

		/// <summary>
		/// Длительность тряски.
		/// </summary>
		private const float ShakeDuration = Mathf.PI;

		/// <summary>
		/// Продолжительность показа виджета.
		/// </summary>
		private const float AutoHideDuration = 20f;


		/// <summary>
		/// Получает точку на грани экрана.
		/// </summary>
		/// <returns>
		/// Точка перехода луча через грань rect.
		/// </returns>
		/// <param name='rect'>
		/// Экран, к границам которого происходят вычисления
		/// </param>
		/// <param name='rotation'>
		/// Поворот луча, проходящего через грань
		/// </param>
		private static Vector2 PointOnRect(Rect rect, Quaternion rotation)
		{
			// The ray direction is taken relative to the rect centre, so a parent rect centred on
			// its pivot gives the plain ray.
			var vectorB = (Vector2)(rotation * Vector2.left) - rect.center;

			var vectorC = vectorB;
			vectorC.x = Mathf.Abs(vectorC.x);
			vectorC.y = Mathf.Abs(vectorC.y);

			// Dividing the half-size by each |component| gives the ray length to each edge. The
			// smaller one is the edge hit first. For half-size (400,300) and direction (1,1), y
			// wins (300<400), giving (300,300). A zero component gives infinity, so the other edge
			// is chosen.
			var vectorD = new Vector2(rect.xMax, rect.yMax) - rect.center;
			vectorD.x /= vectorC.x;
			vectorD.y /= vectorC.y;

			if (vectorD.x < vectorD.y)
			{
				return new Vector2(vectorB.x > 0 ? rect.xMax : rect.xMin, vectorB.y * vectorD.x + rect.center.y);
			}

			return new Vector2(vectorB.x * vectorD.y + rect.center.x, vectorB.y > 0 ? rect.yMax : rect.yMin);
		}

		/// <summary>
		/// Вычисляет угол между осью OX и вектором B.
		/// </summary>
		/// <returns>
		/// Угол [-180;180].
		/// </returns>
		/// <param name='vectorB'>
		/// Вектор
		/// </param>
		private static float GetAngle(Vector2 vectorB)
		{
			// Vector2.Angle is unsigned (0..180). The sign of y makes it signed, and y==0 counts
			// as positive.
			return Vector2.Angle(Vector2.right, vectorB) * Mathf.Sign(vectorB.y);
		}

		/// <summary>
		/// Возвращает положение хвоста очереди на карте.
		/// </summary>
		/// <returns>
		/// Положение хвоста очереди.
		/// </returns>
		private static Vector3 GetQueueHeadPoint()
		{
			var units = Game.Instance.Location.Units.GetUnitsFromQueue();
			// An empty queue falls back to the spawn head, raised by the same 2 units.
			if (units.Count == 0)
			{
				return Sh.Location.QueuedObjectsManagement.LocationObjectsQueue.HeadPosition + new Vector3(0, 2, 0);
			}

			return units[0].transform.position + new Vector3(0, 2, 0);
		}

		private void OnEnable()
		{
			// Deactivation stops coroutines. Restarting the stored iterator resumes it where it
			// paused.
			if (_shakeRoutined != null)
			{
				StartCoroutine(_shakeRoutined);
			}
		}

		/// <summary>
		/// Добавить виджет на экран, если нужно
		/// </summary>
		private void Shake()
		{
			// Only one shake runs at a time, and repeated calls are ignored.
			if (_shakeRoutined != null)
			{
				return;
			}

			_shakeRoutined = ShakeRoutined();

			// A coroutine cannot start on an inactive object. In that case OnEnable starts it
			// later.
			if (gameObject.activeInHierarchy)
			{
				StartCoroutine(_shakeRoutined);
			}
		}

		/// <summary>
		/// Вычислить текущее смещение виджета при тряске.
		/// </summary>
		/// <returns>
		/// Смещение в координатах экрана.
		/// </returns>
		/// <param name='direction'>
		/// Направеление смещения.
		/// </param>
		/// <param name='elapsedTime'>
		/// Прошедшее время
		/// </param>
		private Vector2 GetOffset(Vector2 direction, float elapsedTime)
		{
			float deltaValue = Mathf.Sin(elapsedTime * Frequency);

			// The offset is sin² times the amplitude, so it is 0..50 with a period of π/5 ≈ 0.63
			// s. A ShakeDuration of π covers exactly five bumps and ends at zero.
			deltaValue *= deltaValue * Amplitude;

			return direction.normalized * deltaValue;
		}

		/// <summary>
		/// Корутина, двигающая виджет.
		/// </summary>
		/// <returns>
		/// Интератор.
		/// </returns>
		private IEnumerator ShakeRoutined()
		{
			// The graphics are hidden for one frame to make a blink when the widget is shown.
			var maskableGraphics = GetComponentsInChildren<MaskableGraphic>();
			foreach (var graphic in maskableGraphics)
			{
				graphic.enabled = false;
			}

			// Миганиепри показе.
			yield return null;

			foreach (var graphic in maskableGraphics)
			{
				graphic.enabled = true;
			}

			var duration = AutoHideDuration;

			var parentRect = transform.parent.transform as RectTransform;

			float elapsedTime = 0;
			while (duration > elapsedTime)
			{
				var screenPoint = RectTransformUtility.WorldToScreenPoint(Camera.main, GetQueueHeadPoint());

				var isScreenContainsPoint = RectTransformUtility.RectangleContainsScreenPoint(parentRect, screenPoint);
				// The first time the point is on screen, the lifetime is cut to ShakeDuration from
				// now. The equality check allows this only once.
				if (isScreenContainsPoint && duration == AutoHideDuration)
				{
					duration = elapsedTime + ShakeDuration;
				}

				// Only world x/y are used. Rotating left by the angle of camera-minus-head points
				// toward the head.
				var angle = isScreenContainsPoint ? 90 : GetAngle(Camera.main.transform.position - GetQueueHeadPoint());

				var forwardRotation = Quaternion.AngleAxis(angle, Vector3.forward);
				var backRotation = Quaternion.AngleAxis(angle, Vector3.back);

				// Поворачиваем виджет перпендикулярно границам экрана.
				transform.localRotation = forwardRotation;

				// Устанавливаем текст под обратным поворотом.
				_contentTransform.localRotation = backRotation;

				var offset = isScreenContainsPoint || ShakeDuration > elapsedTime ? GetOffset((Vector2)(forwardRotation * Vector3.left), elapsedTime) : Vector2.zero;

				if (isScreenContainsPoint)
				{
					transform.position = RectTransformUtility.WorldToScreenPoint(Camera.main, GetQueueHeadPoint()) + offset;
				}
				else
				{
					// Off screen, the widget is pinned to the parent edge and the shake is halved.
					transform.localPosition = PointOnRect(parentRect.rect, forwardRotation) - offset * 0.5f;
				}

				yield return new WaitForEndOfFrame();

				elapsedTime += Time.deltaTime;
			}

			// This is cleared before deactivating, so OnEnable will not restart the finished
			// iterator and Shake can create a new one.
			_shakeRoutined = null;

			gameObject.SetActive(false);
		}

		public void UpdateQueueLength(int unitsCount)
		{
			if (Main.Instance.Session.Tutorial.IsUnderAnyTutorial() || unitsCount == 0)
			{
				_wasRunning = false;
				gameObject.SetActive(false);
				return;
			}

			// Only the first positive count after an empty queue or a tutorial activates and
			// shakes the widget. Later counts just update the label.
			if (unitsCount > 0 && _wasRunning == false)
			{
				_wasRunning = true;
				gameObject.SetActive(true);

				Shake();
			}

			_countLabel.text = StringUtils.FormatInt(unitsCount);
		}

		public void OnClicked()
		{
			Game.Instance.CameraNavigator.TweenTo(GetQueueHeadPoint(), 3f);
		}
	}
}
