/*
 * Keeps room snapshots in the order they are added and finds the one matching a client's message
 * time. An exact timestamp match wins. Otherwise the code takes the latest snapshot earlier than
 * the client time, which assumes snapshots were added in ascending timestamp order.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.FightSystem.Fightables;
using GarriNix.FightSystem.Network.Communication;

namespace GarriNix.FightSystem.Network.Assistants
{
	public class RoomSnapshot 
	{
		public MessageAppender messageAppender;
		public List<IFightable> fighters;

		public RoomSnapshot(MessageAppender messageAppender, List<IFightable> fighters)
		{
			this.messageAppender = messageAppender;
			this.fighters = fighters;
		}
	}

	public class RoomSnapshotController
	{
		private readonly List<RoomSnapshot> _roomSnapshots;

		public RoomSnapshotController()
		{
			_roomSnapshots = new List<RoomSnapshot>();
		}

		public void AddSnapShot(RoomSnapshot roomSnapshot)
		{
			_roomSnapshots.Add(roomSnapshot);
		}

		/// <summary>
		/// For example, with snapshots at 10, 20 and 30, client time 20 returns the 20 snapshot, 25
		/// returns 20, and 5 returns null. The scan stops at the first snapshot that is not earlier
		/// than the client time.
		/// </summary>
		public RoomSnapshot GetTheMomentAtClientTime(MessageAppender clientsMessageAppender)
		{
			var result = _roomSnapshots
				.FirstOrDefault(snapshot => snapshot.messageAppender.timeStamp == clientsMessageAppender.timeStamp);

			if (result != null)
				return result;

			RoomSnapshot previous = null;

			foreach (var roomSnapshot in _roomSnapshots)
			{
				if (roomSnapshot.messageAppender.timeStamp < clientsMessageAppender.timeStamp)
					previous = roomSnapshot;
				else
					break;
			}

			return previous;
		}

		public void Clear()
		{
			_roomSnapshots.Clear();
			_roomSnapshots.TrimExcess();
		}
	}
}
