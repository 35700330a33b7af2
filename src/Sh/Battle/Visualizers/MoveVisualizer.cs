/*
 * Drives an IMovable through one move. OnEnter starts movement from a begin action and/or places
 * the unit at a done action's position, turning logic coordinates into world positions. Update
 * advances the movement each frame. The visualizer completes through the callback passed to
 * MoveBegin, or at once when a done action is present.
 */
using Sh.ServerInteraction;
using UnityEngine;

namespace Sh.Battle.Visualizers {
  class MoveVisualizer : IBattleVisualizer {
    private IMovable _unit;
    private MoveBeginAction _beginAction;
    private MoveDoneAction _doneAction;
    private bool _isComplete;

    internal MoveVisualizer(IMovable unit, MoveBeginAction begin, MoveDoneAction done) {
      _unit = unit;
      _beginAction = begin;
      _doneAction = done;
    }

    public void Update(float dt) {
      _unit.UpdateMovement(dt);
    }

    public bool IsComplete() {
      return _isComplete;
    }

    public void OnEnter() {
      if (_beginAction != null) {
        Vector3 pos = CoordinatesConverter.LogicToPhysical(_beginAction.XPos, _beginAction.YPos);
        Vector3 dir = new Vector3(_beginAction.XDir, 0, _beginAction.YDir);
        _unit.MoveBegin(pos, dir, _beginAction.Speed, _beginAction.Teleport, VisualizerDone);
      }

      if (_doneAction != null) {
        // Completion is set before MoveDone, so a done action alone finishes the visualizer within
        // OnEnter.
        VisualizerDone();
        Vector3 pos = CoordinatesConverter.LogicToPhysical(_doneAction.XPos, _doneAction.YPos);
        _unit.MoveDone(pos, _doneAction.Teleport);
      }
    }

    public void OnExit() {
      _unit = null;
      _beginAction = null;
      _doneAction = null;
    }

    private void VisualizerDone() {
      _isComplete = true;
    }
  }
}
