/*
 * Links each dialog state to a behaviour that says which page to start on, which page to show
 * after the squad changes and what to do after that change. Only the Initialize, Accept and
 * InviteSent states have a behaviour. Each one is a single shared instance held in a static
 * dictionary, and the same instance is returned every time.
 */
using System.Collections.Generic;
using Sh.Utils.Log;
using JetBrains.Annotations;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews
{
	
	public class CoopDialogInitializeBehaviour : ICoopDialogStateBehaviour
	{
		public CoopDialogInitializeBehaviour()
		{
		}

		public CoopDialogState State => CoopDialogState.Initialize;

		public CoopDialogPageType StartPage => CoopDialogPageType.Start;
		
		/// <summary>
		/// After a squad change in the initial state, the dialog moves on to choosing the
		/// participation type.
		/// </summary>
		public CoopDialogPageType OnSquadChangedPage => CoopDialogPageType.SelectParticipationType;

		public void PostSquadChangedAction(ICoopDialogViewModel viewModel)
		{
		}
	}
	
	public class CoopDialogAcceptBehaviour : ICoopDialogStateBehaviour
	{
		public CoopDialogAcceptBehaviour()
		{
		}

		public CoopDialogState State => CoopDialogState.Accept;

		public CoopDialogPageType StartPage => CoopDialogPageType.Start;
		
		/// <summary>
		/// When accepting, the dialog stays on the start page after the squad changes and then
		/// accepts the invite through PostSquadChangedAction.
		/// </summary>
		public CoopDialogPageType OnSquadChangedPage => CoopDialogPageType.Start;

		public void PostSquadChangedAction(ICoopDialogViewModel viewModel)
		{
			viewModel.AcceptInvite();
		}
	}
	
	public class CoopDialogInviteSentBehaviour : ICoopDialogStateBehaviour
	{
		public CoopDialogInviteSentBehaviour()
		{
		}

		public CoopDialogState State => CoopDialogState.InviteSent;

		public CoopDialogPageType StartPage => CoopDialogPageType.Waiting;
		
		/// <summary>
		/// While an invite is out, there is no target page for squad changes, so Unknown is
		/// returned.
		/// </summary>
		public CoopDialogPageType OnSquadChangedPage => CoopDialogPageType.Unknown;

		public void PostSquadChangedAction(ICoopDialogViewModel viewModel)
		{
		}
	}

	public static class CoopDialogStateBehavioursFactory
	{
		private static readonly Dictionary<CoopDialogState, ICoopDialogStateBehaviour> _behaviours = new Dictionary<CoopDialogState, ICoopDialogStateBehaviour>
		{
			{CoopDialogState.Initialize, new CoopDialogInitializeBehaviour()},
			{CoopDialogState.Accept, new CoopDialogAcceptBehaviour()},
			{CoopDialogState.InviteSent, new CoopDialogInviteSentBehaviour()},
		};
	
		[CanBeNull]
		public static ICoopDialogStateBehaviour GetBehaviour(CoopDialogState state)
		{
			// States missing from the dictionary are logged, and null is returned, as the
			// CanBeNull attribute says.
			if (_behaviours.ContainsKey(state))
			{
				return _behaviours[state];
			}

			Logger.Error("can't fina behaviour for state " + state);
			
			return null;
		}
	}
}
