/*
 * Scrolls a battlefield background as the battle moves between zones. Init adds a
 * BattleGroundMover to each named child, cloning the first piece when a second is missing. It lays
 * the pieces 40 units apart and records the zones each layer covers. SetZoneNum then moves a piece
 * from the far end to the side the battle is heading toward. LateUpdate keeps the back layer and
 * the sky following the camera. Main pieces span two zones and back pieces four, so a zone is 20
 * units wide.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sh.Battle.View
{
    public class BattleGroundController : MonoBehaviour
    {
        /// <summary>
        /// _mainParts holds every main piece; _currentMainParts holds the two placed pieces in
        /// left-to-right order.
        /// </summary>
        private readonly List<BattleGroundMover> _mainParts = new List<BattleGroundMover>();
        private readonly LinkedList<BattleGroundMover> _currentMainParts = new LinkedList<BattleGroundMover>();

        private readonly List<BattleGroundMover> _backParts = new List<BattleGroundMover>();
        private readonly LinkedList<BattleGroundMover> _currentBackParts = new LinkedList<BattleGroundMover>();
        private BattleGroundMover _sky;

        /// <summary>
        /// Inclusive zone range spanned by the placed main pieces. It moves by 2 per step and
        /// starts at 0 to 2 with two pieces.
        /// </summary>
        private int _minMainZoneCovered;
        private int _maxMainZoneCovered;

        /// <summary>
        /// The back layer's range moves by 4 per step and starts at 0 to 4 with two pieces.
        /// </summary>
        private int _minBackZoneCovered;
        private int _maxBackZoneCovered;

        private const float _partLength = 40f;
        private Vector3 _startCamPos;
        private bool _inited;
        private bool _shiftBattleground;

        public void Init(bool shiftBattleground)
        {
            _shiftBattleground = shiftBattleground;
            _startCamPos = Camera.main.transform.position;

            // Discovering pieces and adding components happen only on the first Init. Later calls
            // only re-lay the pieces and reset the ranges.
            if (!_inited)
            {
                var bg = transform.Find("MainPart_01");
                if (bg != null)
                {
                    var bgMover = bg.gameObject.AddComponent<BattleGroundMover>();
                    _mainParts.Add(bgMover);
                }
                else
                {
                    // Without MainPart_01, Init returns before _inited is set, so SetZoneNum and
                    // the per-frame update do nothing.
                    return;
                }

                bg = transform.Find("MainPart_02");
                if (bg != null)
                {
                    var bgMover = bg.gameObject.AddComponent<BattleGroundMover>();
                    _mainParts.Add(bgMover);
                }
                else
                {
                    bg = _mainParts[0].transform;

                    // The clone is made after the mover was added, so it already carries a
                    // BattleGroundMover; lightmap properties are copied from the original.
                    var newBg = Instantiate(bg, bg.transform.parent);
                    GraphicUtils.CopyLightmapProperties(bg.gameObject, newBg.gameObject);
                    var bgMover = newBg.gameObject.GetComponent<BattleGroundMover>();
                    _mainParts.Add(bgMover);
                }

                bg = transform.Find("BackPart_01");
                if (bg != null)
                {
                    var bgMover = bg.gameObject.AddComponent<BattleGroundMover>();
                    bgMover.SetMoveFactor(0.5f);
                    _backParts.Add(bgMover);
                }

                bg = transform.Find("BackPart_02");
                if (bg != null)
                {
                    var bgMover = bg.gameObject.AddComponent<BattleGroundMover>();
                    bgMover.SetMoveFactor(0.5f);
                    _backParts.Add(bgMover);
                }
                else if (_backParts.Count > 0)
                {
                    var srcBgMover = _backParts[0];

                    var newBg = Instantiate(srcBgMover, srcBgMover.transform.parent);
                    GraphicUtils.CopyLightmapProperties(srcBgMover.gameObject, newBg.gameObject);
                    newBg.SetMoveFactor(0.5f);
                    _backParts.Add(newBg);
                }

                bg = transform.Find("Sky");
                if (bg != null)
                {
                    _sky = bg.gameObject.AddComponent<BattleGroundMover>();
                    _sky.SetMoveFactor(1f);
                }
            }

            _currentMainParts.Clear();
            _minMainZoneCovered = 0;
            for (var i = 0; i < _mainParts.Count; i++)
            {
                var part = _mainParts[i];
                part.SetPartNum(i);
                part.transform.localPosition = new Vector3(i * _partLength + GetBgShift(), 0, 0);
                _currentMainParts.AddLast(part);
                _maxMainZoneCovered = 2 * i;
            }

            _currentBackParts.Clear();
            _minBackZoneCovered = 0;
            for (var i = 0; i < _backParts.Count; i++)
            {
                var part = _backParts[i];
                part.SetPartNum(i);
                part.transform.localPosition = new Vector3(i * _partLength + GetBgShift(), 0, 0);
                _currentBackParts.AddLast(part);
                _maxBackZoneCovered = 4 * i;
            }

            _inited = true;
        }

        /// <summary>
        /// Adjusts the main layer, then the back layer, then refreshes positions at once instead of
        /// waiting for LateUpdate.
        /// </summary>
        public void SetZoneNum(int zoneNum)
        {
            if (!_inited)
                return;

            if (_mainParts.Count == 0)
                return;

            SetMainPart(zoneNum);
            SetBackPart(zoneNum);
            UpdatePartsPositions();
        }

        private void SetBackPart(int zoneNum)
        {
            // Nothing changes while the zone stays inside the covered range, or when there are no
            // back pieces.
            if (_currentBackParts.Count == 0 ||
                zoneNum >= _minBackZoneCovered && zoneNum <= _maxBackZoneCovered)
                return;

            var moveToLeft = zoneNum < _minBackZoneCovered;
            var passiveParts = new List<BattleGroundMover>();
            
            // The piece at the end facing the move is kept. Every other piece is deactivated, and
            // one of them is picked at random as the new far piece.
            var objectWillNotBeDisabled = moveToLeft ? _currentBackParts.First.Value : _currentBackParts.Last.Value;
            foreach (var part in _backParts)
            {
                if (part == objectWillNotBeDisabled)
                    part.gameObject.SetActive(true);
                else
                    part.gameObject.SetActive(false);

                if (!part.gameObject.activeSelf)
                    passiveParts.Add(part);
            }

            var newActivePart = passiveParts[Random.Range(0, passiveParts.Count)];
            newActivePart.gameObject.SetActive(true);

            // Integer division maps the zone to a slot. Moving right to zone 5 gives (5 + 3) / 4 =
            // 2, which is base x 80 in UpdatePartsPositions. Moving left to zone -1 gives -1.
            var newPartNum = (zoneNum + (moveToLeft ? -3 : 3)) / 4;
            newActivePart.SetPartNum(newPartNum);

            _currentBackParts.Clear();
            if (moveToLeft)
            {
                _currentBackParts.AddFirst(newActivePart);
                _currentBackParts.AddLast(objectWillNotBeDisabled);
            }
            else
            {
                _currentBackParts.AddFirst(objectWillNotBeDisabled);
                _currentBackParts.AddLast(newActivePart);
            }

            // The range moves one piece (four zones) per call, however far the zone jumped.
            var shift = moveToLeft ? -4 : 4;
            _minBackZoneCovered += shift;
            _maxBackZoneCovered += shift;
        }

        private void SetMainPart(int zoneNum)
        {
            if (zoneNum >= _minMainZoneCovered && zoneNum <= _maxMainZoneCovered)
                return;
            var moveToLeft = zoneNum < _minMainZoneCovered;
            var passiveParts = new List<BattleGroundMover>();
            
            var objectWillNotBeDisabled = moveToLeft ? _currentMainParts.First.Value : _currentMainParts.Last.Value;
            foreach (var part in _mainParts)
            {
                if (part == objectWillNotBeDisabled)
                    part.gameObject.SetActive(true);
                else
                    part.gameObject.SetActive(false);

                if (!part.gameObject.activeSelf)
                    passiveParts.Add(part);
            }

            var newActivePart = passiveParts[Random.Range(0, passiveParts.Count)];
            newActivePart.gameObject.SetActive(true);

            // Zone n sits at x = n × 20. Moving right from range 0 to 2 into zone 3 places the new
            // piece at (3 + 1) / 2 × 40 = 80, beside the kept piece at 40, and the range becomes 2
            // to 4.
            var newPartX = (zoneNum + (moveToLeft ? -1.0f : 1.0f)) / 2.0f * _partLength + GetBgShift();
            newActivePart.transform.localPosition = new Vector3(newPartX, 0f, 0f);

            _currentMainParts.Clear();
            if (moveToLeft)
            {
                // The list is rebuilt so that First and Last stay the left and right pieces for
                // the next move.
                _currentMainParts.AddFirst(newActivePart);
                _currentMainParts.AddLast(objectWillNotBeDisabled);
            }
            else
            {
                _currentMainParts.AddFirst(objectWillNotBeDisabled);
                _currentMainParts.AddLast(newActivePart);
            }

            var shift = moveToLeft ? -2 : 2;
            _minMainZoneCovered += shift;
            _maxMainZoneCovered += shift;
        }

        public void LateUpdate()
        {
            UpdatePartsPositions();
        }

        private void UpdatePartsPositions()
        {
            if (!_inited)
                return;

            // Only back pieces and the sky follow the camera; main pieces keep their set
            // positions. Back pieces sit at PartNum × 40 plus half the camera's x offset since
            // Init, and the sky takes the full offset.
            var camPos = Camera.main.transform.position - _startCamPos;
            foreach (var part in _backParts)
            {
                part.transform.localPosition = new Vector3(part.PartNum * _partLength + camPos.x * part.MoveFactor, 0,
                    0);
            }

            _sky.transform.localPosition = new Vector3(camPos.x, 0, 0);
        }

        /// <summary>
        /// A shifted battleground starts 20 units left, which is half a piece.
        /// </summary>
        private float GetBgShift()
        {
            return _shiftBattleground ? -20f : 0;
        }
    }
}
