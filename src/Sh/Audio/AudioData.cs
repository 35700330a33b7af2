/*
 * Parses one audio entry from a JSON node into id, file name, volume, pitch and delay, and throws
 * when the id or file key is absent. CreateEmpty builds a placeholder entry whose file name is
 * empty and which is flagged as fake. FileWithoutExtension is derived from File for real entries
 * and is empty for fake ones. MusicIds and SoundIds hold string keys for lookups.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using SimpleJSON;

namespace Sh.Audio
{
    public class AudioData
    {
        /// <summary>
        /// Set only by CreateEmpty, after the constructor has run; it drives both IsFake and
        /// FileWithoutExtension.
        /// </summary>
        private bool _fake;

        public AudioData(JSONNode node)
        {
            // Id and file are required; if either is missing, the exception message carries the
            // whole node converted to a string.
            if (node["id"] == null)
            {
                throw new Exception("Audio data not contains id " + (string)node);
            }
            Id = node["id"].AsString;
            if (node["file"] == null)
            {
                throw new Exception("Audio data not contains file " + (string)node);
            }
            File = node["file"].AsString;
            // Volume defaults to 100 and pitch to 1 when their keys are absent, so a node with
            // only id and file still yields usable values.
            Volume = node["volume"] != null ?
                node["volume"].AsFloat :
                100f;
            Pitch = node["pitch"] != null ? 
                node["pitch"].AsFloat :
                1f;
            // When there is no delay key, Delay keeps the default float value of 0.
            if (node["delay"] != null)
            {
                Delay = node["delay"].AsFloat;
            }
        }

        public float Delay { get; private set; }
        public string File { get; private set; }
        public float Volume { get; private set; }
        public float Pitch { get; private set; }
        public string Id { get; private set; }

        public string FileWithoutExtension
        {
            get
            {
                // Cuts File at the first ordinal occurrence of its extension text. For example,
                // "sfx/click.ogg" has extension ".ogg" at index 9, which gives "sfx/click". Fake
                // entries return empty without inspecting File.
                return _fake ?
                    string.Empty :
                    File.Substring(0, File.IndexOf(Path.GetExtension(File), StringComparison.Ordinal));
            }
        }

        public bool IsFake
        {
            get
            {
                return _fake;
            }
        }

        /// <summary>
        /// The empty file string lets the constructor's required-key checks pass. The fake flag is
        /// then set on the result, so callers can tell this placeholder apart from parsed data.
        /// </summary>
        public static AudioData CreateEmpty(string id)
        {
            JSONNode node = new JSONClass();
            node["id"] = new JSONDataString(id);
            node["file"] = new JSONDataString(string.Empty);
            var res = new AudioData(node);
            res._fake = true;
            return res;
        }
    }

    /// <summary>
    /// MainTheme is a static field rather than a const, so its value can be reassigned at run time.
    /// </summary>
    static class MusicIds
    {
        public static string MainTheme = "ambience";
    }

    /// <summary>
    /// The const members are copied into calling code at compile time, while the static readonly
    /// members are read at run time. Some field names differ from their values, such as
    /// UI_DropItem_Start, and some values repeat: Room_Building equals UI_StartBuilding, and
    /// Legendary_Slot_Stub equals Ancient_Slot_Stub. Search by value when tracing a sound.
    /// </summary>
    static class SoundIds
    {
        public const string GemstoneRoomCollectDust = "UI_Click_RoomGemstone_collect";
        public const string GemstoneRoomModificationSuccess = "UI_Gemstone_Process_Success";
        public const string GemstoneRoomModificationFail = "UI_Gemstone_Process_Fail";
        public const string LotterySpin = "Lottery_Spin";
        public const string LotteryFinish = "Lottery_Finish";
        public const string CollectionCardsDrop = "UI_CollectionCards_Drop";

        public static readonly string Click = "click";

        public static readonly string UI_StartBuilding = "UI_StartBuilding";

        public static readonly string UI_Click_HumanInfo = "UI_Click_HumanInfo";

        public static readonly string UI_ObstacleRemove = "UI_ObstacleRemove";

        public static readonly string UI_SellItem = "UI_SellItem";

        public static readonly string UI_ChildBirth = "UI_ChildBirth";

        public static readonly string UI_ChildGrow = "UI_ChildGrow";

        public static readonly string UI_DropHuman_Start = "UI_DropHuman_Start";
        public static readonly string UI_DropHuman_End = "UI_DropHuman_End";

        public static readonly string UI_GainClass = "UI_GainClass";

        public static readonly string UI_GainExp = "UI_GainExp";
        public static readonly string UI_GainLevel = "UI_GainLevel";

        public static readonly string UI_Click_Collect = "UI_Click_Collect";
        public static readonly string UI_Click_RoomManaPool_Collect = "UI_Click_RoomManaPool_Collect";
        public static readonly string UI_Click_RoomTreasury_Collect = "UI_Click_RoomTreasury_Collect";
        public static readonly string UI_Click_RoomKitchen_Collect = "UI_Click_RoomKitchen_Collect";
        public static readonly string UI_Click_RoomInk_Collect = "UI_Click_RoomInk_Collect";
        public static readonly string UI_Click_RoomMine_Collect = "UI_Click_RoomMine_Collect";
        public static readonly string UI_Click_RoomLumber_Collect = "UI_Click_RoomLumber_Collect";

        public static readonly string UI_DropItem_Start = "HC_Drag_ItemStart";
        public static readonly string UI_DropItem_End = "HC_Drag_ItemEnd";

        public static readonly string HC_Get_QuestReward = "HC_Get_QuestReward";

        public static readonly string UI_Battle_Win = "UI_Battle_Win";
        public static readonly string UI_Battle_Lose = "UI_Battle_Lose";

        public static readonly string UI_Get_AchivReward = "UI_Get_AchivReward";

        public static readonly string Common_Slot_Stub = "UI_ChestLoot_Grey";
        public static readonly string Uncommon_Slot_Stub = "UI_ChestLoot_Green";
        public static readonly string Rare_Slot_Stub = "UI_ChestLoot_Rare";
        public static readonly string Epic_Slot_Stub = "UI_ChestLoot_Epic";
        public static readonly string Legendary_Slot_Stub = "UI_ChestLoot_Legend";
        public static readonly string Ancient_Slot_Stub = "UI_ChestLoot_Legend";
        public static readonly string Resources_Slot_Stub = "UI_ChestLoot_Resources";

        public static readonly string Room_Building = "UI_StartBuilding";

        public static readonly string UI_GetTrophy = "UI_GetTrophy";

        public static readonly string UI_Gemstone_Insert = "UI_Gemstone_Insert";
    }
}
