/*
 * Keeps a collect marker over a resource-producing room, showing the icon of the resource it
 * produces. Visibility combines three flags set by the listener callbacks: ready to collect,
 * random event and construction. The background switches to its overflow look while storage for
 * that resource is at its maximum, and this is rechecked on every resource change. Stacking and
 * unstacking resize the marker and read readiness from the producer again.
 */
using System.Collections.Generic;
using Sh.Rooms.StateListeners;
using Sh.Settings;
using Sh.UnityUI.LocationObjectsElements;
using UnityEngine;

namespace Sh.Rooms
{
    public class ResourceProducerCollectDisplay : MonoBehaviour, IRoomStackListener, IConstructionListener, IRandomEventListener
    {
        /// <summary>
        /// Added to half the room size to form the anchor offset, which shifts it by -0.01 along z.
        /// </summary>
        private static readonly Vector3 AdditionalAdjust = new Vector3(0f, 0f, -0.01f);

        private RoomBase _room;
        private IResourceCollector _producer;

        private AnchoredUiObjectWithComponent<ResourceProducerCollectGraphicsHolder> _display;

        private bool _readyToCollect = false;
        private bool _underRandomEvent = false;
        private bool _underConstruction = false;
        private bool _storagesOverflow = false;
        
        private void Start()
        {
            _room = GetComponent<RoomBase>();
            _producer = GetComponent<IResourceCollector>();
            // The marker does not exist until Start runs, so callbacks that arrive earlier only
            // store their flags, and UpdateVisible below applies them.
            _display = Main.Instance.GuiFactory.CreateAnchoredUiObject<ResourceProducerCollectGraphicsHolder>();
            _display.FitInRoom(UI.UIUtils.LocationUICanvas, _room);
            _display.GetComponent().SetResourceIcon(Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(_producer.GetProducibleResource()));

            Game.Instance.Location.OurResources.OnResourceChanged += OnResourcesChanged;

            _storagesOverflow = IsStoragesOverflow();
            UpdateVisible();
            UpdateOwerflowState();
        }
        
        public void OnRandomEventStarted()
        {
            _underRandomEvent = true;
            UpdateVisible();
        }

        public void OnRandomEventFinished()
        {
            _underRandomEvent = false;
            UpdateVisible();
        }

        public void OnConstructionStarted()
        {
            _underConstruction = true;
            UpdateVisible();
        }

        public void OnConstructionComplete()
        {
            _underConstruction = false;
            UpdateVisible();
        }
        
        public void OnInstantUpgrade()
        {
            
        }

        public void CancelGrade()
        {
            
        }

        private void OnResourcesChanged(ResourceType resource)
        {
            // Any resource change triggers a recheck, whichever resource it names.
            _storagesOverflow = IsStoragesOverflow();
            UpdateOwerflowState();
        }

        public void OnReadyToCollect(bool ready)
        {
            _readyToCollect = ready;
            UpdateVisible();
        }
        
        private void UpdateVisible()
        {
            if (_display == null)
            {
                return;
            }

            if (_display.GetComponent() == null)
            {
                return;
            }

            // Ready while under construction gives false, and the marker reappears only after
            // OnConstructionComplete clears that flag.
            bool shouldShow = _readyToCollect && !_underRandomEvent && !_underConstruction;

            // Hiding goes through the holder's alpha, so the marker object itself stays in place.
            _display.GetComponent().SetVisible(shouldShow);
        }

        private void UpdateSize()
        {
            if (_display == null)
            {
                return;
            }

            Vector3 size = _room.GetSizeInMeters();
            
            // For a room of 6 by 3 by 2 metres the adjust becomes (3, 1.5, 0.99).
            _display.GetAnchoredUiObject().SetAdjust(size / 2f + AdditionalAdjust);
            _display.GetAnchoredUiObject().SetSize(size);
        }

        private void UpdateOwerflowState()
        {
            if (_display == null)
            {
                return;
            }
            
            _display.GetComponent().SetOverflow(_storagesOverflow);
        }
        
        private bool IsStoragesOverflow()
        {
            return Game.Instance.Location.OurResources.HasMaxPosibleResources(_producer.GetProducibleResource());
        }

        public void OnStack(List<RoomBase> stackedRooms)
        {
            UpdateSize();
            // Before Start both the marker and the producer are unset, so a stacking change at
            // that point does nothing.
            if (_producer != null)
            {
                OnReadyToCollect(_producer.IsReadyToCollect());
            }
        }

        public void OnUnstack(RoomBase unstackedRoom, bool isSource)
        {
            UpdateSize();
            if (_producer != null)
            {
                OnReadyToCollect(_producer.IsReadyToCollect());
            }
        }

        private void OnDestroy()
        {
            if (_display != null)
            {
                _display.Destroy();
                _display = null;
            }
            // Unsubscribes only when Game.Instance and its Location are still set.
            if (Game.Instance != null && Game.Instance.Location != null)
            {
                Game.Instance.Location.OurResources.OnResourceChanged -= OnResourcesChanged;
            }
        }
    }
}
