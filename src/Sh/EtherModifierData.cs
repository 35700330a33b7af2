/*
 * Immutable pair of ether-modifier values: a quantity and a percent modifier, both kept exactly as
 * given, with no range checks.
 */
using System;

namespace Sh
{
	public class EtherModifierData : Coop.IEtherModifier
	{
		private readonly int _quantity;
		private readonly int _percentModifier;

		public EtherModifierData(int quantity, int percents)
		{
			_quantity = quantity;
			_percentModifier = percents;
		}

		public Int32 Quantity
		{
			get { return _quantity; }
		}

		public Int32 PercentModifier
		{
			get { return _percentModifier; }
		}
	}
}
