/*
 * Pairs an EnemyType with an identifier, which lets EnemyList select enemies by type.
 */
using GarriNix.Attributes;
using GarriNix.Common.Statistics;
using GarriNix.Common.Tunnels;
using GarriNix.FightSystem.OvertimeEffects;

namespace GarriNix.FightSystem.Network.AfterFight
{
	public class EnemyCell
	{
		public EnemyType enemyType;
		public string identifier;

		[Preserve]
		public EnemyCell()
		{

		}

		public EnemyCell(EnemyType enemyType, string identifier)
		{
			this.enemyType = enemyType;
			this.identifier = identifier;
		}
	}
}
