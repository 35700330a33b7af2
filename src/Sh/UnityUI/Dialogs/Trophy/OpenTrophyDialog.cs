/*
 * Dialog that reveals a queue of trophies one at a time over a transparent background, hiding the
 * previous GUI and ignoring outside clicks. Init spawns the effect object from Resources and shows
 * the first entry. Next and Back each show the following entry, and once the queue is empty the
 * dialog hides and opens the trophies dialog.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Trophy;
using UnityEngine;
using UnityEngine.UI;
using Sh.Audio;
using Sh.Rooms;
using Sh.UnityUI.GuiSystem;

namespace Sh.UnityUI.Dialogs.Trophy
{
	public class OpenTrophyDialog : BaseDialog
	{
		[SerializeField] private Text _title;

		private List<TrophyEntry> _trophiesToOpen;
		private OpenTrophyEffect _openTrophyEffect;

		public override DialogBackgroundType GetShadowBackgroundType()
		{
			return DialogBackgroundType.Transparent;
		}

		public override bool ShouldCloseChat()
		{
			return true;
		}

		public void Init(List<TrophyEntry> trophiesToOpen)
		{
			Object openTrophyRootPrefab = UnityEngine.Resources.Load("Prefabs/Trophy/Effects/OpenTrophyRootObject");
			_openTrophyEffect = ((GameObject)Instantiate(openTrophyRootPrefab)).GetComponent<OpenTrophyEffect>();
			_openTrophyEffect.Init();
			// The list is kept by reference and ShowNext removes from it, so the caller's list
			// empties as trophies are shown. It must hold at least one entry, because index 0 is
			// read at once.
			_trophiesToOpen = trophiesToOpen;
			ShowNext();
		}

		public void OnNextClick()
		{
			if (_trophiesToOpen.Any())
			{
				ShowNext();
			}
			else
			{
				Hide();
				Main.Instance.GuiManager.ShowDialog<TrophiesDialog>().Init();
			}
		}

		private void ShowNext()
		{
			TrophyEntry entry = _trophiesToOpen[0];
			_trophiesToOpen.Remove(entry);
			Settings.Trophy trophy = DataHelper.Trophy.GetTrophyById(entry.Id);
			TrophyData data = new TrophyData(trophy, new PlayerTrophy(entry));
			_openTrophyEffect.ShowTrophy(data.ModelName, () =>
			{
				_title.text = Localization.Get("LID.Trophy.OpenTrophyTitle", Localization.Get(data.Name));
			});
		}

		public override void Hide(bool immediate = false)
		{
			// The spawned effect object is destroyed with the dialog, since it was instantiated
			// separately.
			if (_openTrophyEffect != null)
				Destroy(_openTrophyEffect.gameObject);
			_openTrophyEffect = null;
			base.Hide(immediate);
		}

		public override void HandleBack()
		{
			OnNextClick();
		}

		public override bool ShouldHidePreviousGui()
		{
			return true;
		}

		public override bool ShouldBeClosedByClickOutside()
		{
			return false;
		}
	}
}
