/*
 * Wraps another notification processor and holds notifications back until a location is ready.
 * With ourLocationOnly set, that means the player's own normal location; otherwise any location
 * will do. Notifications that arrive too early are queued. They are replayed in arrival order when
 * a location-loaded event fires and the condition holds. Dispose unsubscribes from both events and
 * disposes the wrapped processor.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;

namespace Sh.Notifications {
    /// <summary>
    /// Hands a notification to its processor only where it can be handled: on our normal location,
    /// or on any location. One that comes earlier waits until such a location has loaded.
    /// </summary>
    public class OnLocationNotificationProcessor : INotificationProcessor {
        private readonly INotificationProcessor _targetProcessor;
        private readonly bool _ourLocationOnly;
        private readonly List<Notification> _waiting = new List<Notification>();

        public OnLocationNotificationProcessor(INotificationProcessor targetProcessor, bool ourLocationOnly) {
            _targetProcessor = targetProcessor;
            _ourLocationOnly = ourLocationOnly;
            // Both events lead to the same check, so a processor limited to our location ignores
            // the any-location event until CanProcess passes.
            AfterLocationLoadedCommands.Instance.AfterOurLocationLoaded += ProcessWaiting;
            AfterLocationLoadedCommands.Instance.AfterAnyLocationLoaded += ProcessWaiting;
        }

        public void Process(Notification notification) {
            if (CanProcess()) {
                _targetProcessor.Process(notification);
            } else {
                _waiting.Add(notification);
            }
        }

        private bool CanProcess() {
            return _ourLocationOnly ? Game.IsOurNormalLocation() : Game.LocationExists();
        }

        private void ProcessWaiting() {
            if (_waiting.Count == 0 || !CanProcess()) {
                return;
            }
            // The queue is copied and cleared before the loop, so the list can change safely if
            // Process is re-entered during the replay.
            var waiting = _waiting.ToArray();
            _waiting.Clear();
            foreach (var notification in waiting) {
                _targetProcessor.Process(notification);
            }
        }

        public void Dispose() {
            AfterLocationLoadedCommands.Instance.AfterOurLocationLoaded -= ProcessWaiting;
            AfterLocationLoadedCommands.Instance.AfterAnyLocationLoaded -= ProcessWaiting;
            _waiting.Clear();
            _targetProcessor.Dispose();
        }
    }
}
