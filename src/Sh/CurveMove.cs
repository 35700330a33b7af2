/*
 * Moves this object across screen space from a start point to an end point along a straight path
 * that is bent sideways by a random curve, then calls OnMoveComplete and destroys the object.
 * Update does nothing until one of the Init overloads runs. When a target GameObject is given, the
 * end point follows that target's current screen position.
 */
using System;
using Sh.UI;
using UnityEngine;

namespace Sh
{
    public class CurveMove : MonoBehaviour
    {
        private float _duration = 2.5f;

        private AnimationCurve _curve;
        private float _startTime;

        private float _distance;
        private Vector2 _startPoint;
        private Vector2 _endPoint;
        private Vector2 _dir;
        private bool _inited;
        private float _angle;
        private float _timeScale;

        private GameObject _endTarget;
        private float _maxEndPosDelta = 10f;

        public Action<CurveMove> OnMoveComplete;

        public void Init(Vector2 startPoint, Vector2 endPoint, float timeScale)
        {
            _inited = true;
            _startPoint = startPoint;
            _endPoint = endPoint;
            _timeScale = timeScale;
            CalcCurveData();

            // Duration scales with path length over the screen diagonal: with the 2.5 s base, a
            // 1100 px path on a 1920x1080 screen (diagonal about 2203) gives about 1.25 s.
            _duration *= _distance / Mathf.Sqrt(Mathf.Pow(Screen.width, 2) + Mathf.Pow(Screen.height, 2));
            float sign = UnityEngine.Random.Range(0, 2) == 0 ? 1 : -1;
            // The curve is zero at both ends and has one peak, placed at a random time between 0.1
            // and 0.25, with a random height of up to 0.15 on a random side; the sideways offset
            // is that value times the path length.
            _curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(UnityEngine.Random.Range(0.1f, 0.25f),
                UnityEngine.Random.Range(0f, 0.15f) * sign),
                new Keyframe(1, 0));
            _curve.SmoothTangents(1, 0.5f);
            _startTime = Time.time;
        }

        public void Init(Vector2 startPoint, GameObject endTarget, float timeScale)
        {
            _endTarget = endTarget;
            var endPoint = CollectedResourcesFlight.GetEffectPosition(endTarget);
            Init(startPoint, (Vector2) Camera.main.WorldToScreenPoint(endPoint), timeScale);
        }

        private void Update()
        {
            if (!_inited)
                return;

            // t grows from 0, and the move ends as soon as t exceeds 1.
            float t = ((Time.time - _startTime) / _duration) * _timeScale;

            if (t > 1)
            {
                Remove();
                return;
            }

            Vector2 pos = Vector2.zero;
            if (_endTarget != null)
            {
                var curEndPos = (Vector2) Camera.main.WorldToScreenPoint(CollectedResourcesFlight.GetEffectPosition(_endTarget));
                // The path is recomputed only when the target's screen position moves more than 10
                // units from the stored end point; the start point stays fixed.
                if ((curEndPos - _endPoint).magnitude > _maxEndPosDelta)
                {
                    _endPoint = curEndPos;
                    CalcCurveData();
                }
            }

            pos = GetCurCurvePos(t);
            transform.position = new Vector3(pos.x, pos.y, 0);
        }

        public void Remove()
        {
            if(OnMoveComplete != null)
                OnMoveComplete(this);

            transform.SetParent(null);
            Destroy(gameObject);

            _curve = null;
            _inited = false;
            OnMoveComplete = null;
        }

        // pre calc move and transform data
        private void CalcCurveData()
        {
            _dir = _endPoint - _startPoint;
            _distance = _dir.magnitude;
            _angle = Vector2.Angle(Vector2.right, _dir.normalized);
            // Vector2.Angle is unsigned, so multiplying by the sign of dir.y makes directions
            // pointing below the x axis negative.
            _angle *= Mathf.Sign(_dir.y); // angle is always positive
        }

        // interpolate position based on start, end and normal vectors; curve is just an offset based on normal
        private Vector2 GetCurCurvePos(float t)
        {
            Vector2 defPos = _startPoint + _dir.normalized * _distance * t;
            float curveOffset = _curve.Evaluate(t);
            // Subtracting 90 degrees turns the travel direction into its perpendicular, which is
            // the side the curve offset pushes toward.
            float angleRad = Mathf.Deg2Rad * (_angle - 90);
            Vector2 animNormal = new Vector2(Mathf.Cos(angleRad), Mathf.Sin(angleRad));

            return defPos + animNormal * curveOffset * _distance;
        }
    }
}
