/*
 * Shows one modifier icon above a room object: a unit stat, a resource or a time reduction. Each
 * Init method reuses the existing modifier and only replaces its content. On the first call it
 * creates an anchored UnitStatRoomModifier from the GUI factory, fills it and anchors it to this
 * transform at a fixed offset. All three paths share that offset and the single _modifier
 * reference, so a later call of another Init rewrites the same icon. Destroy removes the
 * modifier's game object.
 */
using Sh.Settings;
using UnityEngine;

namespace Sh.UnityUI.LocationObjectsElements
{
    public class RoomStatModifierIcon : MonoBehaviour
    {
        /// <summary>
        /// Component of the anchored modifier object, set by the first Init call of any kind.
        /// </summary>
        private UnitStatRoomModifier _modifier;

        public void InitFromStat(UnitStat stat, int delta, bool signNeeded)
        {
            // Reuse path: changes only the content and leaves the existing anchoring in place.
            if(_modifier != null)
            {
                _modifier.Init(
                    Main.Instance.SpriteStorages.UnitStatIcons.GetSpriteByStat(stat), delta, signNeeded, false);
                return;
            }
            var unitModifier = Main.Instance.GuiFactory.CreateAnchoredUiObject<UnitStatRoomModifier>();
            _modifier = unitModifier.GetComponent();
            // Stat icons pass false as the final argument, while resources and time reductions
            // pass true.
            _modifier.Init(Main.Instance.SpriteStorages.UnitStatIcons.GetSpriteByStat(stat), delta, signNeeded, false);
            unitModifier.GetAnchoredUiObject().Init(transform, new Vector3(-1.1f, 2.2f, -0.01f));
        }
        
        public void InitForResources(ResourceType resource, int delta, bool signNeeded)
        {
            if(_modifier != null)
            {
                _modifier.Init(
                    Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(resource), delta, signNeeded, true);
                return;
            }
            var unitModifier = Main.Instance.GuiFactory.CreateAnchoredUiObject<UnitStatRoomModifier>();
            _modifier = unitModifier.GetComponent();
            _modifier.Init(Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(resource), delta, signNeeded, true);
            unitModifier.GetAnchoredUiObject().Init(transform, new Vector3(-1.1f, 2.2f, -0.01f));
        }

        public void Destroy()
        {
            // Removes the anchored modifier object, not this component.
            Destroy(_modifier.gameObject);
        }

        public void InitFromTimeReduce(float delta, bool signNeeded)
        {
            if(_modifier != null)
            {
                _modifier.InitForTimeReduction(delta, signNeeded, true);
                return;
            }
            var unitModifier = Main.Instance.GuiFactory.CreateAnchoredUiObject<UnitStatRoomModifier>();
            _modifier = unitModifier.GetComponent();
            _modifier.InitForTimeReduction(delta, signNeeded, true);
            unitModifier.GetAnchoredUiObject().Init(transform, new Vector3(-1.1f, 2.2f, -0.01f));
        }
        
    }
}
