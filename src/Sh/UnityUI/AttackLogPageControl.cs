/*
 * Tab bar for the attack log dialog with a defense tab and an attack tab. Each tab stores its
 * AttackLogPageType as identifier data, so the current tab can be read back as that type. Pressing
 * a tab calls the matching load method on the AttackLogDialog found on this object or one of its
 * parents.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sh.UnityUI {
    public class AttackLogPageControl : PageControl {
        [SerializeField]
        private RatingPageControlTab _tabPrefab;

        private readonly Dictionary<PageControlTab, Action> _tabHandlers = new Dictionary<PageControlTab, Action>();
        private AttackLogDialog _dialog;

        public AttackLogPageType GetCurrentPageType() {
            // The cast expects an active tab whose identifier data holds an AttackLogPageType.
            // Awake sets up exactly such tabs and selects one.
            return (AttackLogPageType) activeTab.GetIdentifierData();
        }

        protected override void Awake() {
            base.Awake();
            // Requires an AttackLogDialog on this object or a parent, because both tab handlers
            // call into it.
            _dialog = gameObject.GetComponentInParent<AttackLogDialog>();
            PageControlTab defenseTab = AddTab((int)AttackLogPageType.Defense, Localization.Get("LID.AttackLog.Page.Defense"), _tabPrefab);
            defenseTab.SetIdentifierData(AttackLogPageType.Defense);
            _tabHandlers.Add(defenseTab, OnClickDefense);
            
            PageControlTab attackTab = AddTab((int)AttackLogPageType.Attack, Localization.Get("LID.AttackLog.Page.Attack"), _tabPrefab);
            attackTab.SetIdentifierData(AttackLogPageType.Attack);
            _tabHandlers.Add(attackTab, OnClickAttack);
            
            // The defense tab is selected first, so it is the page shown when the dialog opens.
            SelectTab((int)AttackLogPageType.Defense);
        }

        protected override void OnTabPressed(PageControlTab tab) {
            base.OnTabPressed(tab);
            // The dictionary indexer throws KeyNotFoundException for any tab that Awake did not
            // add.
            _tabHandlers[tab].Invoke();
        }

        private void OnClickAttack() {
            _dialog.LoadAttackLog();
        }

        private void OnClickDefense() {
            _dialog.LoadDefense();
        }
    }
}
