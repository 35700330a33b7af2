/*
 * Shows a unit's current potential tier and, when allowed, sells the next tier for diamonds. Init
 * stores the unit and a caller flag, then calls Refresh, so Init must run before Refresh or any
 * click. A purchase checks the diamond balance first. It then sends the buy request, raises the
 * unit's potential and subtracts the diamonds locally without waiting for a reply, and finally
 * refreshes the view from the updated unit.
 */
using System.Collections.Generic;
using Sh.Checkers;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;
using Log = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.UnitInfo
{
    public class UnitPotentialDialog : BaseDialog
    {
        [SerializeField] private List<PotentialRare>  _rareContainer;
        [SerializeField] private Text                 _title;
        [SerializeField] private Text                 _potentialText;
        [SerializeField] private GameObject           _purchaseBlock;
        [SerializeField] private Text                 _purchaseDiamondsPrice;

        private Unit _unit;
        private bool _isCanIncreasePotential;

        /// <summary>
        /// Purchase is possible only when a unit is set, the unit reports that it can go higher,
        /// and the caller allowed it in Init.
        /// </summary>
        private bool CanIncreasePotential => _unit != null && _unit.CanIncreasePotential() && _isCanIncreasePotential;
        
        public void Init(Unit unit, bool isCanIncresePotential)
        {
            _unit = unit;
            _isCanIncreasePotential = isCanIncresePotential;
            Refresh();
        }

        private void Refresh()
        {
            var currentPotential = _unit.Potential.Id;
            // The localization keys come from the potential Id, so an Id of 2 reads
            // "LID.Potential2" and "LID.Potential2.Description".
            _title.text = Localization.Get(string.Format("LID.Potential{0}", currentPotential));
            _potentialText.text = Localization.Get(string.Format("LID.Potential{0}.Description", currentPotential));

            for (var index = 0; index < _rareContainer.Count; index++)
            {
                var rare = _rareContainer[index];
                // Markers with an index below the Id are lit, so Id 3 lights markers 0, 1 and 2
                // and turns off the rest.
                rare.SetEnabled(index < currentPotential);
            }

            _purchaseBlock.SetActive(CanIncreasePotential);
            // The price is read only when the block is shown, because the next tier is used only
            // then.
            if (CanIncreasePotential)
            {
                _purchaseDiamondsPrice.text = _unit.GetNextPotential().DiamondCost.ToString();
            }
        }

        public void OnPurchaseClick()
        {
            if (_unit == null || !CanIncreasePotential)
            {
                Log.Error("UnitPotentialDialog.OnPurchaseClick wrong context");
                return;
            }
                
            var diamondsPrice = new ResourcesCollection(ResourceType.DIAMOND, _unit.GetNextPotential().DiamondCost);
            
            var checker = CheckerCaseFactory.CreateForHasEnoughResources(diamondsPrice);
            // When diamonds are short, this method is handed to the checker as its callback and
            // nothing is sent or charged.
            if (!ComplexChecker.CheckAndShowDialog(checker, OnPurchaseClick)) return;

            // The tier id comes from GetNextPotential before IncreasePotential runs. After the
            // increase the same call would name the tier above it.
            ServerConnector.Instance.Send(new ExtendedGameRequest<BuySettlerStarRequest>(
                BaseRequest.Types.Type.BUY_SETTLER_STAR,
                BuySettlerStarRequest.Cmd,
                new BuySettlerStarRequest(
                    _unit.Id,
                    _unit.GetNextPotential().Id
                )
            ));

            // The local unit and the balance are updated right after sending, so the view changes
            // without waiting for the server.
            _unit.IncreasePotential();
            
            // diamondsPrice was built before the increase, so the amount subtracted matches the
            // tier just bought.
            Game.Instance.Location.OurResources.DeltaResources(diamondsPrice.Invert());
            
            Refresh();
        }
    }
}
