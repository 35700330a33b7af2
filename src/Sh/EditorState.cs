/*
 * Holds a serializable snapshot of editor data: a list of placed rooms and a list of editor
 * actions. Each Room copies a room's id, a RoomProto taken from its settings (article id, grade,
 * stack size) and its transform position, cut down to whole numbers. An EditorAction pairs a
 * source room list with a result list under an action type, and carries an order number that stays
 * 0 until SetOrder is called.
 */
using System.Collections.Generic;
using Sh.Rooms;
using Sh.Settings;
using UnityEngine;

namespace Sh
{
    [System.Serializable]
    public class EditorState
    {
        public List<Room> Location;
        public List<EditorAction> Actions;

        [System.Serializable]
        public enum ActionType
        {
            /// <summary>
            /// The explicit values fix the numeric form of each action type, so STACK is always 0
            /// and UNSTACK always 1.
            /// </summary>
            STACK = 0,
            UNSTACK=1
        }
        
        [System.Serializable]
        public struct Room
        {
            private readonly int _id;
            private readonly RoomProto _proto;
            private readonly Position _position;
            
            
            public Room(RoomBase room)
            {
                _id = room.Id;
                _proto = new RoomProto(room.Room);
                // Only x and y of the transform are kept, so the z depth is dropped; Position also
                // truncates each coordinate.
                _position = new Position(room.transform.position.x, room.transform.position.y);
            }

            public int Id => _id;
            public RoomProto Proto => _proto;
            public Position Position => _position;
        }

        [System.Serializable]
        public struct RoomProto
        {
            private readonly int _articleId;
            private readonly int _grade;
            private readonly int _size;

            public RoomProto(Settings.Room room)
            {
                _articleId = room.Id;
                _grade = room.Grade;
                _size = room.StackSize;
            }

            public int ArticleId =>_articleId;
            public int Grade => _grade;
            public int Size => _size;
        }

        [System.Serializable]
        public struct Position
        {
            private readonly int _x;
            private readonly int _y;

            public Position(float x, float y)
            {
                // The cast truncates toward zero, so 3.9 becomes 3 and -3.9 becomes -3.
                _x = (int) x;
                _y = (int) y;
            }

            public int X => _x;
            public int Y => _y;

            /// <summary>
            /// The Vector2 built from the stored integers converts to a Vector3 with z = 0, so any
            /// fraction or depth lost on capture is not restored.
            /// </summary>
            public Vector3 Pos => new Vector2(_x, _y);
        }
        
        [System.Serializable]
        public struct EditorAction
        {
            private readonly List<Room> _sourceRooms;
            private readonly List<Room> _resultList;
            private int _order;
            private readonly ActionType _type;

            /// <summary>
            /// The lists are stored by reference, so later changes to them show through the action;
            /// order always starts at 0.
            /// </summary>
            public EditorAction(List<Room> source, List<Room> result, ActionType type)
            {
                _sourceRooms = source;
                _resultList = result;
                _order = 0;
                _type = type;
            }

            public List<Room> SourceRooms => _sourceRooms;

            public List<Room> ResultList => _resultList;

            public int Order => _order;
            public ActionType Type => _type;

            /// <summary>
            /// Because EditorAction is a struct, calling this on a copy, such as an element read
            /// out of a List, changes only that copy.
            /// </summary>
            public void SetOrder(int order)
            {
                _order = order;
            }
        }
    }
    
}
