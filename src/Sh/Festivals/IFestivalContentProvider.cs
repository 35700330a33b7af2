/*
 * Declares one kind of festival content through its lifecycle: starting with start and end times,
 * switching off by time, ending, updating game time, and updating from server state, with a check
 * for whether a given state applies. The two after-init methods receive a binder context through
 * which content can look up other festival content.
 */
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Festivals
{
    public interface IFestivalContentProvider
    {
        void StartFestivalContent(FestivalContent festivalContent, int festivalId, int startTime, int endTime);

        void SwitchOffByTime(FestivalContent data, int festivalId);

        void EndFestivalContent(FestivalContent festivalContent, int festivalId);

        void UpdateGameTime();

        bool ContentApplicableFor(FestivalContentState state);

        void UpdateFromState(FestivalContentState state, FestivalContent data, int festivalId);

        void BindAfterInit(FestivalContent festivalContent, IFestivalContentBinderContext context, int festivalId);
        
        void AfterFestivalInited(FestivalContent festivalContent, IFestivalContentBinderContext context);
    }
}
