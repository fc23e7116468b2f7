/*
 * Tracks the room a participant is in; an empty id with type None marks it free.
 */
using System;

namespace GarriNix.FightSystem.Core
{
	public class RoomIdentification
	{
		string _roomId;
		RoomType _roomType;
		public RoomIdentification()
		{
			MakeFree();
		}
		public void MakeFree()
		{
			_roomId = string.Empty;
			_roomType = RoomType.None;
		}
		public bool IsFree()
		{
			return string.IsNullOrEmpty(_roomId) && _roomType == RoomType.None;
		}
		public bool EnterRoom(string roomId)
		{
			if (!IsFree()) return false;
			// While free the id is empty, so an empty roomId is rejected.
			if (_roomId.Equals(roomId)) return false;

			_roomId = roomId;

			// A null id means an invite room and still leaves the object not free.
			_roomType = roomId == null ? RoomType.Invite : RoomType.Searching;

			return true;
		}

		/// <summary>
		/// may be null
		/// </summary>
		public string RoomId()
		{
			return _roomId;
		}
		public override string ToString()
		{
			return $"roomId: {_roomId}, type: {_roomType}.";
		}
	}
}
