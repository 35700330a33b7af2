/*
 * Wraps a protobuf BattleModifier so battle code can read its type and extensions and test it
 * against a target's side and weapon role. The side and role conditions are copied from the
 * message once at construction, and SetSideCondition can replace the side afterwards.
 */
using Google.ProtocolBuffers;
using Sh.Settings;

namespace BattleEmulation
{
	public class BattleModifierWrapper : IBattleModifier
	{
		public BattleModifier.Types.BattleModifierType Type => _modifier.Type;

		public TExtension GetExtension<TExtension>(GeneratedExtensionLite<BattleModifier, TExtension> ext)
		{
			return _modifier.GetExtension(ext);
		}

		public bool IsValidForConditions(Side targetSide, WeaponRole targetRole)
		{
			// SIDE_NONE and UNKNOWN_ROLE act as a wildcard: a modifier without a side or role condition matches any
			// target.
			bool sideMatch = _sideCondition == Side.SIDE_NONE || _sideCondition == targetSide;
			bool roleMatch = _roleContition == WeaponRole.UNKNOWN_ROLE || _roleContition == targetRole;
			return sideMatch && roleMatch;
		}

		public void SetSideCondition(Side side)
		{
			_sideCondition = side;
		}

		private readonly BattleModifier _modifier;

		private Side _sideCondition;
		private WeaponRole _roleContition;

		public BattleModifierWrapper(BattleModifier modifier)
		{
			_modifier = modifier;

			// A condition absent from the message leaves its field at the type's default value.
			if (_modifier.HasConditions)
			{
				if (_modifier.Conditions.HasSide)
				{
					_sideCondition = _modifier.Conditions.Side;
				}

				if (_modifier.Conditions.HasWeaponRole)
				{
					_roleContition = _modifier.Conditions.WeaponRole;
				}
			}
		}
	}
}
