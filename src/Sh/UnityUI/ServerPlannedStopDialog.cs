/*
 * A dialog that marks itself as stopping the tutorial and shows the planned server stop
 * description, refreshed every second by a coroutine started in Awake.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class ServerPlannedStopDialog : BaseDialog
	{
		[SerializeField] private Text _descriptionLabel;
		
		public override bool StopsTutor
		{
			get { return true; }
		}

		private void Awake()
		{
			StartCoroutine(UpdateDescriptionRoutined());
		}

		private IEnumerator UpdateDescriptionRoutined()
		{
			while (Main.Instance.Session.ServerStop.GetPlannedStopServerLeftSeconds() > 0)
			{
				_descriptionLabel.text = Main.Instance.Session.ServerStop.GetStopDescription();
				yield return new WaitForSeconds(1f);
			}
			// One last refresh after the remaining seconds reach zero; if none were left at start,
			// the loop never runs and only this line sets the text.
			_descriptionLabel.text = Main.Instance.Session.ServerStop.GetStopDescription();
		}
	}
}
