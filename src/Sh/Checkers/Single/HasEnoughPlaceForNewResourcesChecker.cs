/*
 * Passes when current storage has room for all of the given resources together, or once cached.
 * The yes/no dialog takes each caption from DialogCaptions and falls back to a localized default
 * for any caption that is null or empty. A yes answer caches the checker and continues. The dialog
 * is offered only while Game.IsOurNormalLocation holds.
 */
using System;
using Sh.UnityUI;

namespace Sh.Checkers.Single
{
	public class HasEnoughPlaceForNewResourcesChecker : CachedSingleChecker
	{
		private readonly ResourcesCollection _resources;

		private readonly DialogCaptions _captions;

		public HasEnoughPlaceForNewResourcesChecker(ResourcesCollection resources, DialogCaptions captions)
		{
			_resources = resources;
			_captions = captions;
		}

		protected override bool InternalCheck()
		{
			return Game.Instance.Location.OurResources.HasEnoughPlaceForAllResources(_resources);
		}

		public override string GetNotificationMessage()
		{
			return Localization.Get("LID.HasNotCapacity.Description");
		}

		public override void ShowDialog(Action successCalback)
		{
			// A default DialogCaptions has every field null, so it produces a fully localized
			// dialog.
			var caption = string.IsNullOrEmpty(_captions.Caption)
				? Localization.Get("LID.HasNotCapacity.Label")
				: _captions.Caption;
			var descr = string.IsNullOrEmpty(_captions.Description)
				? Localization.Get("LID.HasNotCapacity.Description")
				: _captions.Description;
			var okBtn = string.IsNullOrEmpty(_captions.OkButton)
				? Localization.Get("LID.Window.Button.Ok")
				: _captions.OkButton;
			var cancelBtn = string.IsNullOrEmpty(_captions.CancelButton)
				? Localization.Get("LID.Window.Button.Cancel")
				: _captions.CancelButton;

			var dialog = GuiManager.ShowDialog<SimpleDialog>();
			dialog.InitYesNoDialog(caption, descr, okBtn, cancelBtn);
			// The handler is assigned with =, which replaces any handler already on the dialog; a
			// no answer does nothing.
			dialog.OnYesNo = value =>
			{
				if (value)
				{
					AddThisToCache();
					successCalback();
				}
			};
		}

		public override bool HasDialog()
		{
			return Game.IsOurNormalLocation();
		}

		/// <summary>
		/// Optional overrides for the dialog texts; any field left null or empty keeps its default
		/// text.
		/// </summary>
		public struct DialogCaptions
		{
			public string Caption;
			public string Description;
			public string OkButton;
			public string CancelButton;
		}
	}
}
