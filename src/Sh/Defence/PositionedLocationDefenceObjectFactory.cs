/*
 * Creates defence objects through the base factory. It places each one at the transform the
 * disposition maps to the record's type id and routes clicks to a callback with that record.
 */
using System;

namespace Sh.Defence
{
    public class PositionedLocationDefenceObjectFactory : LocationDefenceObjectFactory
    {
        private readonly LocationDefenceDisposition _disposition;
        private readonly Action<IDefenceSubtypeRecord> _onClick;

        public PositionedLocationDefenceObjectFactory(LocationDefenceDisposition disposition,
            Action<IDefenceSubtypeRecord> onClick,
            LocationDefenceObject.PlacementType placementType) : base(placementType)
        {
            _disposition = disposition;
            _onClick = onClick;
        }

        public override ILocationDefenceObject CreateForRecord(IDefenceSubtypeRecord record)
        {
            var result = CreateForRecordInternal(record);
            // An unmapped type id gives a null parent, which puts the object at the scene root.
            result.PositionTo(_disposition.GetDefenceTypePosition(record.Type.Id));
            // The lambda captures the record, so the shared callback knows which defence was
            // clicked.
            result.SetOnClick(() => _onClick(record));
            return result;
        }
    }
}
