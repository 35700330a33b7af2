/*
 * Scrolls a looping battle background made of strips 40 units wide. Init finds the child strips,
 * attaches a BattleGroundMover to each and lays out two main and two back strips side by side;
 * until it completes, SetZoneNum and Update do nothing. SetZoneNum brings in a randomly picked
 * hidden strip every third zone for the ground and every fifth zone for the back layer. Update
 * shifts the back strips and the sky by the camera's horizontal travel times each mover's factor,
 * giving parallax.
 */
using UnityEngine;
using System.Collections.Generic;
using Sh;

public class BattleGroundController : MonoBehaviour
{
    public BattleGroundController()
    {
    }

    private BattleGroundMover _sky;
    private List<BattleGroundMover> _mainParts = new List<BattleGroundMover>();
    private List<BattleGroundMover> _backParts = new List<BattleGroundMover>();

    private int _mainPartCount;
    private int _backPartCount;

    private BattleGroundMover _curMainPart;
    private BattleGroundMover _curBackPart;

    private const float _partLength = 40.0f;
    private Vector3 _startCamPos;

    private bool _inited;
    
    public void Init()
    {
        _mainPartCount = 0;
        _startCamPos = Camera.main.transform.position;

        // Back strips and sky are collected only on the first complete Init; later calls just
        // reset slots and positions.
        if(!_inited)
        {
            Transform part = transform.FindChild("BackPart_01");
            if(part != null)
            {
                BattleGroundMover bgm = part.gameObject.AddComponent<BattleGroundMover>();
                bgm.SetMoveFactor(0.5f);
                _backParts.Add(bgm);
            }
            else
            {
                // Without BackPart_01, Init stops before setting _inited, so SetZoneNum and Update
                // stay idle.
                return;
            }

            part = transform.FindChild("BackPart_02");
            if(part != null)
            {
                BattleGroundMover bgm = part.gameObject.AddComponent<BattleGroundMover>();
                bgm.SetMoveFactor(0.5f);
                _backParts.Add(bgm);
            }
            else
            {
                // Instantiate clones the first back strip, mover included, under the same parent,
                // and the lightmap properties are then copied onto the clone.
                BattleGroundMover newBackPart = GameObject.Instantiate<BattleGroundMover>(_backParts[0], _backParts[0].transform.parent);

                GraphicUtils.CopyLightmapProperties(_backParts[0].gameObject, newBackPart.gameObject);
                
                newBackPart.SetMoveFactor(0.5f);
                _backParts.Add(newBackPart);
            }

            part = transform.FindChild("Sky");

            if (part != null)
            {
                _sky = part.gameObject.AddComponent<BattleGroundMover>();
                _sky.SetMoveFactor(1.0f);
            }
        }

        // Main strips are gathered once, since the list keeps them across Init calls.
        if (_mainParts.Count == 0)
        {
            Transform part = transform.FindChild("MainPart_01");
            if (part != null)
            {
                BattleGroundMover bgm = part.gameObject.AddComponent<BattleGroundMover>();
                _mainParts.Add(bgm);
            }

            part = transform.FindChild("MainPart_02");
            if (part != null)
            {
                BattleGroundMover bgm = part.gameObject.AddComponent<BattleGroundMover>();
                _mainParts.Add(bgm);
            }
            else
            {
                // The clone already carries the BattleGroundMover added to MainPart_01, so
                // GetComponent finds it instead of adding a second one.
                Transform templatePart = _mainParts[0].transform;
                Transform newMainPart = GameObject.Instantiate<Transform>(templatePart, _mainParts[0].transform.parent);

                GraphicUtils.CopyLightmapProperties(templatePart.gameObject, newMainPart.gameObject);

                BattleGroundMover bgm = newMainPart.gameObject.GetComponent<BattleGroundMover>();
                _mainParts.Add(bgm);
            }
        }

        // Slot 0 sits at x 0 and slot 1 at x 40, so _curMainPart ends as the second strip and
        // _mainPartCount as its slot, 1, which SetMainPart then advances.
        _curMainPart = _mainParts[0];
        _curMainPart.SetPartNum(0);
        _curMainPart.transform.localPosition = new Vector3(0, 0, 0);

        _curMainPart = _mainParts[1];
        _curMainPart.SetPartNum(1);
        _curMainPart.transform.localPosition = new Vector3(_partLength, 0, 0);

        _mainPartCount = 1;


        _curBackPart = _backParts[0];
        _curBackPart.SetPartNum(0);
        _curBackPart.transform.localPosition = new Vector3(0, 0, 0);

        _curBackPart = _backParts[1];
        _curBackPart.SetPartNum(1);
        _curBackPart.transform.localPosition = new Vector3(_partLength, 0, 0);

        _backPartCount = 1;

        _inited = true;
    }

    public void SetZoneNum(int zoneNum)
    {
        if(!_inited || _mainParts.Count == 0)
        {
            return;
        }
        
        SetMainPart(zoneNum);
        SetBackPart(zoneNum);
    }

    private void SetBackPart(int zoneNum)
    {
        // Only zones 5, 10, 15 and so on switch the back layer; the lower bound also excludes zone
        // 0, which divides evenly.
        if (zoneNum < 5 || zoneNum % 5 != 0)
        {
            return;
        }
        _backPartCount++;

        List<BattleGroundMover> list = new List<BattleGroundMover>();
        foreach(BattleGroundMover backPart in _backParts)
        {
            // Every strip but the current one is hidden and becomes a candidate, so with two
            // strips the pick is always the other one.
            backPart.gameObject.SetActive(backPart == _curBackPart);
            if (!backPart.gameObject.activeSelf)
            {
                list.Add(backPart);
            }
        }

        _curBackPart = list[Random.Range(0, list.Count)];
        _curBackPart.gameObject.SetActive(true);
        // Only PartNum is set here because Update places back strips from it each frame; zone 5
        // gives slot 2, a base x of 80.
        _curBackPart.SetPartNum(_backPartCount);
        list.Clear();
    }

    private void SetMainPart(int zoneNum)
    {
        if (zoneNum < 3 || zoneNum % 3 != 0)
        {
            return;
        }
        _mainPartCount++;

        List<BattleGroundMover> list = new List<BattleGroundMover>();
        foreach (BattleGroundMover mainPart in _mainParts)
        {
            mainPart.gameObject.SetActive(mainPart == _curMainPart);
            if (!mainPart.gameObject.activeSelf)
            {
                list.Add(mainPart);
            }
        }

        _curMainPart = list[Random.Range(0, list.Count)];
        _curMainPart.gameObject.SetActive(true);
        // The new strip goes one slot past the current one, which stays visible beside it; zone 3
        // makes _mainPartCount 2 and places it at x 80.
        _curMainPart.transform.localPosition = new Vector3(_mainPartCount * _partLength, 0, 0);
        list.Clear();
    }

    private void Update()
    {
        if(!_inited)
        {
            return;
        }

        Vector3 xDist = Camera.main.transform.position - _startCamPos;

        foreach(BattleGroundMover backPart in _backParts)
        {
            // With factor 0.5, a camera that has moved 20 to the right puts a slot 2 strip at 80 +
            // 10 = 90, so the back layer drifts at half the camera's speed.
            backPart.transform.localPosition = new Vector3(backPart.PartNum * _partLength + xDist.x * backPart.MoveFactor, 0, 0);
        }

        if (_sky != null)
        {
            // The sky's factor of 1 makes it move exactly as far as the camera along x; its
            // PartNum is never set, so it stays 0.
            _sky.transform.localPosition = new Vector3(_sky.PartNum * _partLength + xDist.x * _sky.MoveFactor, 0, 0);
        }
        
    }
}
