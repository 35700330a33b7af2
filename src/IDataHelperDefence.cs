using System.Collections.Generic;
using Sh.Settings;

public interface IDataHelperDefence
{
    /// <summary>
    /// Type lookups need both id and grade, while the subtype lookups below take only an id.
    /// </summary>
    bool ContainsType(int id, int grade);

    bool ContainsSubtype(int id);

    DefenceSubtype GetSubtype(int id);

    /// <summary>
    /// Takes a subtype id and returns its type. GetType below takes a type id instead.
    /// </summary>
    DefenceType GetTypeForSubtype(int subtypeId);

    DefenceType GetType(int id);

    /// <summary>
    /// Takes the arsenal room article rather than a Room.
    /// </summary>
    List<DefenceType> GetTypesInRoom(ArsenalRoomArticle room);

    /// <summary>
    /// Returns dictionary: DefenceSubtypeId, DefenceGrade.
    /// MaxGrade is lower than maximum, if roomGrade is lower than defenceMaxGrade.
    /// </summary>
    Dictionary<int, int> GenerateMaximumSubtypeToGrade(Room article, int roomGrade);

    /// <summary>
    /// Returns all defence types available for this room.
    /// </summary>
    IList<DefenceType> GetAvailableTypesForRoom(Room roomRoom);
}
