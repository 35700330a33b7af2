/*
 * Builds localized lines for the location restrictions of a point. Only ROOM_EXISTING_GRADE
 * becomes text; any other type is logged and adds no line, so the result can be shorter than the
 * restriction list. Room lines use a key made of the prefix, the room part and a comparison
 * suffix.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Clans.ClanWars.Restrictions
{
  public static class ClanWarPointRestrictionLocalizations
  {
    private const string LidPrefix = "LID.";
    private const string RoomRestrictionPart = "RestrictionRoom.";
    private const string MoreSuffix = "More";
    private const string MoreOrEqualSuffix = "MoreOrEqual";
    private const string LessSuffix = "Less";
    private const string LessOrEqualSuffix = "LessOrEqual";
    private const string EqualSuffix = "Equal";

    public static IList<string> CreateForOnlyLocationRestrictions(PointRestrictions restrictions)
    {
      var result = new List<string>();
      foreach (var locationRestriction in restrictions.LocationRestrictionsList)
      {
        switch (locationRestriction.Type)
        {
          case Restriction.Types.Type.ROOM_EXISTING_GRADE:
            result.Add(FromRoomRestriction(locationRestriction.GetExtension<RoomExistingGradeRestriction>(RoomExistingGradeRestriction.Ext)));
            break;
          default:
            Logger.Error("Not supported restriction for clan war point description !"+locationRestriction.Type);
            break;
        }
      }

      return result;
    }
    
    /// <summary>
    /// Example: MORE_OR_EQUAL gives the key LID.RestrictionRoom.MoreOrEqual, formatted with the
    /// localized room name and the grade. An unknown comparison leaves the key ending at
    /// RestrictionRoom.
    /// </summary>
    private static string FromRoomRestriction(RoomExistingGradeRestriction restriction)
    {
      var lid =  LidPrefix;
      lid+= RoomRestrictionPart;
      string roomName = Localization.Get(DataHelper.GetRoomAnySizeAndGrade(restriction.RoomId).Name);
      lid += GetCompareSuffix(restriction.CompareType);
      int minGrade  = restriction.Grade;
      return Localization.Get(lid, roomName, minGrade);
    }

    /// <summary>
    /// Any value not matched here logs an error and returns an empty suffix.
    /// </summary>
    private static string GetCompareSuffix(CompareType type)
    {
      switch (type)
      {
        case CompareType.EQUAL:
          return EqualSuffix;
        case CompareType.LESS:
          return LessSuffix;
        case CompareType.LESS_OR_EQUAL:
          return LessOrEqualSuffix;
        case CompareType.MORE:
          return MoreSuffix;
        case CompareType.MORE_OR_EQUAL:
          return MoreOrEqualSuffix;
      }
      Logger.Error("unexpected compare type "+type);
      return string.Empty;
    }
  }
}
