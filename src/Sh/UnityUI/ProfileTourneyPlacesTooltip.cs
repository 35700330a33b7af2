using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// The tournament places of a profile, one line a season: "season: place".
	/// </summary>
	public class ProfileTourneyPlacesTooltip : BaseTooltip
	{
		[SerializeField] private Text _placesLabel;

		public void Init(IProfileTourneyData data)
		{
			var text = new StringBuilder();
			foreach (var seasonPlace in data.SeasonPlacesList)
			{
				if (text.Length > 0)
					text.Append('\n');
				text.Append(seasonPlace.Key).Append(": ").Append(ProfileTourneysView.Hundredtize(seasonPlace.Value));
			}
			if (_placesLabel != null)
				_placesLabel.text = text.ToString();
		}
	}
}
