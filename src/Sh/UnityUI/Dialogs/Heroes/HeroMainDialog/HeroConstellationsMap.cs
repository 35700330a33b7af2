/*
 * Builds one hero constellation's map: slots for real items and future talents, school-level
 * circles, clouds, level delimiters and connection lines. Map coordinates are scaled by the view
 * height divided by 100. Awake caches the rect and its height, so Reinit has to run after it.
 * Reinit drops the previous constellation's subscription, sets the width, fills the slots and
 * draws the background and clouds. It also hooks RefreshBackground to ItemsChanged, so circles,
 * delimiters and connections redraw on item changes while slots and clouds do not. A click is
 * turned back into map units to tell the player which school level that area needs, or that it is
 * coming soon.
 */
using Sh.Audio;
using Sh.Heroes.SkillTree;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.Dialogs.Heroes.Slots;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Heroes.HeroMainDialog
{
    public class HeroConstellationsMap : MonoBehaviour, IPointerClickHandler
    {
        /// <summary>
        /// Map coordinates treat 100 as the full height; a 600-pixel-high view gives a multiplier
        /// of 6.
        /// </summary>
        private const float FullHeightInSettings = 100;

        [SerializeField] private HeroConstellationMapItemSlot _slotPrefab;
        [SerializeField] private RectTransform _slotsParent;

        [SerializeField] private RectTransform _circlePrefab;
        [SerializeField] private RectTransform _circlesParent;

        [SerializeField] private RectTransform _cloudPrefab;
        [SerializeField] private RectTransform _cloudsParent;

        [SerializeField] private RectTransform _connectionsParent;
        [SerializeField] private HeroConstellationsMapConnection _connectionPrefab;

        [SerializeField] private HeroConstellationsMapSchoolLevelDelimiter _delimiterPrefab;
        [SerializeField] private RectTransform _delimitersParent;

        [SerializeField] private RectTransform _navigateSplashPrefab;
        [SerializeField] private RectTransform _splashesParent;

        private RectTransform _mainRectTransform;

        private float _mapHeightInGui;

        private IHeroConstellation _constellation;

        protected void Awake()
        {
            this._mainRectTransform = this.GetComponent<RectTransform>();
            // The height is read once here, so later layout changes to the rect do not update the
            // multiplier.
            this._mapHeightInGui = this._mainRectTransform.rect.height;
        }

        public void Reinit(IHeroDialogController controller, IHeroConstellation constellation)
        {
            this.Clear();
            _constellation = constellation;

            var mapView = constellation.GetMapView();

            // Only the width follows the map view; the height stays as laid out.
            this._mainRectTransform.sizeDelta = new Vector2(
                mapView.Width * GetCoordinatesMultiplier(),
                this._mainRectTransform.sizeDelta.y);

            var realItems = constellation.GetItems();
            var futureItems = mapView.FutureTalentsList;
            // The first realItems.Count children are real items and the rest are future talents;
            // with 5 real and 2 future items, indices 5 and 6 use future entries 0 and 1.
            _slotsParent.EnsureChildrenCountAndInitElements(_slotPrefab,
                realItems.Count + futureItems.Count,
                (index, slot) =>
                {
                    if (index < realItems.Count)
                    {
                        var item = realItems[index];
                        slot.Init(new HeroConstellationsMapSlotDataProvider(item, controller));
                        SetSlotPosition(slot, item.GetPositionInMap());
                    }
                    else
                    {
                        var item = futureItems[index - realItems.Count];
                        slot.Init(new HeroConstellationsMapFutureSlotDataProvider(item));
                        SetSlotPosition(slot, new Vector2(item.X, item.Y));
                    }
                });

            // Clear, called at the top of Reinit and in OnDestroy, removes this handler, so
            // re-initialising does not subscribe twice.
            _constellation.ItemsChanged += this.RefreshBackground;
            this.RefreshBackground();
            this.RefreshClouds();
        }

        private void Clear()
        {
            if (this._constellation == null)
            {
                return;
            }
            this._constellation.ItemsChanged -= this.RefreshBackground;
            this._constellation = null;
        }

        private void RefreshBackground()
        {
            this.RefreshSchoolCircles();
            this.RefreshSchoolLevels();
            this.RefreshConnections();
        }

        private void RefreshSchoolCircles()
        {
            var reversedCirclesList = this._constellation.GetMapView()
                .CirclesList.Reverse().ToList();
            _circlesParent.EnsureChildrenCountAndInitElements(_circlePrefab,
                reversedCirclesList,
                (rectTransform, circle) =>
                {
                    this.SetRectTransformPosition(rectTransform, circle.ToUnityVector());
                    // Circle radius is in map units, so the size is the diameter in GUI units;
                    // radius 20 at multiplier 6 gives 240.
                    var radius = circle.Radius * GetCoordinatesMultiplier() * 2;
                    rectTransform.sizeDelta = new Vector2(radius, radius);

                    rectTransform.gameObject.SetActive(true);

                    // A circle is coloured only when it is not a future level and the
                    // constellation has reached its level; otherwise it is white.
                    var isActive = !circle.IsFutureLevel &&
                                   !(this._constellation.GetLevel() < circle.Level);
                    rectTransform.GetComponent<RawImage>().color = isActive
                        ? circle.Color.ToUnityColor()
                        : Color.white;
                });
        }

        private void RefreshClouds()
        {
            _cloudsParent.EnsureChildrenCountAndInitElements(_cloudPrefab,
                _constellation.GetMapView().CloudsList, (rectTransform, cloud) =>
                {
                    this.SetRectTransformPosition(rectTransform, cloud.ToUnityVector());
                    rectTransform.localScale = new Vector3(cloud.Scale, cloud.Scale, 1);
                    rectTransform.rotation = Quaternion.Euler(0, 0, cloud.Rotation);
                    rectTransform.GetComponent<UnityEngine.UI.Image>().color = cloud.GetColor();
                    rectTransform.gameObject.SetActive(true);
                });
        }

        private void RefreshSchoolLevels()
        {
            // Each circle except the first gets a delimiter, visible only while the constellation
            // is below that circle's level. It sits on the previous circle's edge and is
            // highlighted once that previous level is reached. For example, with levels 1, 5 and
            // 10 at constellation level 5, only the level-10 delimiter shows, and it is
            // highlighted.
            var delmiterViewDatas = this._constellation.GetMapView().CirclesList.Select(
                    (circle, index) =>
                    {
                        var current = this._constellation.GetMapView()
                            .CirclesList[index];
                        var neighbor = index > 0
                            ? this._constellation.GetMapView().CirclesList[index - 1]
                            : null;

                        var visible = neighbor != null &&
                                      this._constellation.GetLevel() < current.Level;
                        return new DelimiterViewData
                        {
                            Visible = visible,
                            IsHighlighted = neighbor != null &&
                                            !(this._constellation.GetLevel() < neighbor.Level),
                            Level = current.Level,
                            ParentCircle = neighbor,
                            ShowLevel = !current.IsFutureLevel,
                        };
                    })
                .Where((data, i) => data.Visible).ToList();

            _delimitersParent.EnsureChildrenCountAndInitElements(_delimiterPrefab,
                delmiterViewDatas,
                (delimiter, data) =>
                {
                    // The offset is computed in GUI units and divided by the multiplier, because
                    // SetRectTransformPosition multiplies it back.
                    var radius = data.ParentCircle.Radius - 70;
                    var offset = new Vector2(-0.5f * radius, 4.0589f * radius);
                    offset /= GetCoordinatesMultiplier();

                    var rotation = -0.0882f * radius *
                                   Mathf.Deg2Rad; // 4.0589 = 78 / 19.215; atan(78 / 19.215) * Mathf.Rad2Deg -> 76.2

                    delimiter.transform.rotation = Quaternion.Euler(0, 0, rotation);
                    // The position is the previous circle's centre moved right by its radius, plus
                    // the offset, all in map units.
                    this.SetRectTransformPosition(delimiter.GetComponent<RectTransform>(),
                        data.ParentCircle.ToUnityVector() +
                        new Vector2(data.ParentCircle.Radius, 0) + offset);
                    delimiter.Reinit(data.ShowLevel, data.Level, data.IsHighlighted);
                });
        }

        private void RefreshConnections()
        {
            var connectionsList = new System.Collections.Generic.List<ConnectionViewData>();

            // Items whose first grade needs a higher school level than the current one get no
            // lines. The same applies to their required items. Each line runs from the required
            // item to the item that needs it.
            foreach (var constellationItem in this._constellation.GetItems())
            {
                if (constellationItem.GetRequiredSchoolLevelForFirstGrade() >
                    this._constellation.GetLevel())
                {
                    continue;
                }

                foreach (var relatedItem in constellationItem.GetRequiredItemsForFirstGrade())
                {
                    if (relatedItem.GetRequiredSchoolLevelForFirstGrade() >
                        this._constellation.GetLevel())
                    {
                        continue;
                    }

                    var data = new ConnectionViewData
                    {
                        NormalizedFrom = relatedItem.GetPositionInMap(),
                        NormalizedTo = constellationItem.GetPositionInMap(),
                        IsHighlighted = relatedItem.GetCurrentLevel() > 0,
                    };

                    // Equal endpoints have no direction to normalise, so the pair is logged and
                    // skipped.
                    if (data.NormalizedFrom.Equals(data.NormalizedTo))
                    {
                        Sh.Utils.Log.Logger.Error("HeroConstellationsMap.RefreshConnections same distance");
                        continue;
                    }

                    // Выровнять так, чтобы между иконками их шаблона был небольшой зазор
                    data.NormalizedFrom += (data.NormalizedTo - data.NormalizedFrom).normalized *
                                           (relatedItem.IsRelic() ? 10.4f : 6f);
                    // Each end is pulled toward the other by 10.4 map units for relics or 6
                    // otherwise; from (0,0) to (20,0), with neither a relic, the line becomes
                    // (6,0) to (14,0).
                    data.NormalizedTo += (data.NormalizedFrom - data.NormalizedTo).normalized *
                                         (constellationItem.IsRelic() ? 10.4f : 6f);

                    connectionsList.Add(data);
                }
            }

            _connectionsParent.EnsureChildrenCountAndInitElements(_connectionPrefab,
                connectionsList, (connection, data) =>
                {
                    // Endpoints stay in map units until here, where they are scaled to GUI units.
                    connection.Init(data.NormalizedFrom * GetCoordinatesMultiplier(),
                        data.NormalizedTo * GetCoordinatesMultiplier(), data.IsHighlighted);
                });
        }

        private void SetSlotPosition(
            HeroConstellationMapItemSlot slot, Vector2 normalizedCoordiantes)
        {
            this.SetRectTransformPosition(slot.GetComponent<RectTransform>(), normalizedCoordiantes);
        }

        private void SetRectTransformPosition(RectTransform rectTransform, Vector2 normalizedCoordiantes)
        {
            // Anchoring to the parent's bottom-left corner makes map coordinates measured from
            // that corner.
            rectTransform.anchorMin = rectTransform.anchorMax = Vector2.zero;
            rectTransform.anchoredPosition =
                normalizedCoordiantes * GetCoordinatesMultiplier();
        }

        public void ShowNavigationTo(IHeroConstellationItem item)
        {
            if (item == null)
            {
                Sh.Utils.Log.Logger.Error("HeroConstellationsMap.ShowNavigationTo item is null");
                return;
            }

            // Checked by reference, because positions are only meaningful on the constellation
            // currently shown.
            if (this._constellation != item.GetConstellation())
            {
                Sh.Utils.Log.Logger.Error("HeroConstellationsMap.ShowNavigationTo item in wrong constellation");
                return;
            }

            // Each splash removes itself after 2 seconds and is not tracked, so repeated calls can
            // show several at once.
            var splash = Instantiate(_navigateSplashPrefab, _splashesParent);
            this.SetRectTransformPosition(splash, item.GetPositionInMap());
            Destroy(splash.gameObject, 2f);
        }

        private float GetCoordinatesMultiplier()
        {
            return _mapHeightInGui / FullHeightInSettings;
        }

        protected void OnDestroy()
        {
            this.Clear();
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            var position = Vector2.zero;
            // A null camera maps the screen point as for a screen-space overlay canvas.
            var success = RectTransformUtility.ScreenPointToLocalPointInRectangle(
                this._mainRectTransform, eventData.position, null, out position);

            if (!success)
            {
                return;
            }

            // Adding the map height moves y into the same bottom-origin space as the anchored
            // positions when the pivot is on the top edge; dividing by the multiplier returns map
            // units.
            position.y += this._mapHeightInGui;
            position /= GetCoordinatesMultiplier();
            bool attemptToFutureLevel = false;
            var requiredLevel = int.MaxValue;
            // Among circles that contain the point, the smallest non-future level wins. A point
            // inside circles of levels 5 and 10 needs level 5, and the message appears only if 5
            // is above the current level. A future circle matters only when no regular circle
            // contains the point.
            foreach (var circle in this._constellation.GetMapView().CirclesList)
            {
                if ((circle.ToUnityVector() - position).sqrMagnitude >
                    circle.Radius * circle.Radius)
                {
                    continue;
                }

                if (circle.IsFutureLevel)
                {
                    attemptToFutureLevel = true;
                }
                else
                {
                    requiredLevel = Mathf.Min(requiredLevel, circle.Level);
                }
            }

            if (requiredLevel < int.MaxValue)
            {
                if (requiredLevel > _constellation.GetLevel())
                {
                    Main.Instance.GuiManager.ShowMessage(Localization.Get(
                        "LID.Hero.RequiredSchoolLevel",
                        requiredLevel, this._constellation.GetLocalizedCaption()));
                }
            }
            else if (attemptToFutureLevel)
            {
                Main.Instance.GuiManager.ShowMessage(
                    Localization.Get("LID.Hero.ComingSoon"));
            }
        }

        public float GetItemXPosition(IHeroConstellationItem item)
        {
            // Same GUI scale as slot positions.
            return item.GetPositionInMap().x * GetCoordinatesMultiplier();
        }

        private struct ConnectionViewData
        {
            public Vector2 NormalizedFrom;
            public Vector2 NormalizedTo;
            public bool IsHighlighted;
        }

        private struct DelimiterViewData
        {
            public bool Visible;
            public bool ShowLevel;
            public int Level;
            /// <summary>
            /// The previous circle, whose edge the delimiter sits on, not the circle whose level it
            /// shows.
            /// </summary>
            public ConstellationMapView.Types.Circle ParentCircle;
            public bool IsHighlighted;
        }
    }
}
