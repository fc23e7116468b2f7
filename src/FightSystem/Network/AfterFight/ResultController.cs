/*
 * Holds enemy lists, end-of-fight data and the per-turn results of a fight. ResultController
 * gathers FightTurnResults in the order they are added. It can count their result entries and can
 * pull out all entries aimed at one device.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Statistics;
using GarriNix.Common.Tunnels;

namespace GarriNix.FightSystem.Network.AfterFight
{
	public class EnemyList
	{
		public List<EnemyCell> enemies;

		[Preserve]
		public EnemyList()
		{
			enemies = new List<EnemyCell>();
		}

		public void Add(EnemyCell cell)
		{
			enemies.Add(cell);
		}

		public void Clear()
		{
			enemies.Clear();
		}

		/// <summary>
		/// Returns an empty list when enemies is null; otherwise it returns the cells of the given
		/// type, in stored order.
		/// </summary>
		public List<EnemyCell> GetAllIdsOf(EnemyType type)
		{
			return enemies == null
				? new List<EnemyCell>(0)
				: enemies.Where(cell => cell.enemyType.Equals(type)).ToList();
		}
	}

	public class FightResult
	{
		public ResultOfFight resultOfFight;
		public List<string> diedFightablsIds;
		public TunnelFightInformation tunnelFightInformation;
		public FightAreaType fightAreaType;

		[Preserve]
		public FightResult()
		{
			fightAreaType = FightAreaType.None;
			tunnelFightInformation = new TunnelFightInformation();
			diedFightablsIds = new List<string>();
		}

		/// <summary>
		/// Unlike the parameterless constructor, this one leaves diedFightablsIds null, and
		/// tunnelFightInformation is whatever the caller passes, null by default.
		/// </summary>
		public FightResult(ResultOfFight result, TunnelFightInformation tunnelFightInformation = null,
			FightAreaType fightAreaType = FightAreaType.None)
		{
			resultOfFight = result;
			this.tunnelFightInformation = tunnelFightInformation;
			this.fightAreaType = fightAreaType;
		}
	}

	public class ResultController
	{
		public List<FightTurnResult> turnResults;

		public ResultController()
		{
			turnResults = new List<FightTurnResult>();
		}

		/// <summary>
		/// Overwrites any priority already set on the turn result.
		/// </summary>
		public void AddResult(FightTurnResult turnResult, int priority)
		{
			turnResult.priority = priority;
			turnResults.Add(turnResult);
		}

		/// <summary>
		/// Counts result entries, not turns. For example, two turns with 3 and 2 results give 5.
		/// </summary>
		public int Count()
		{
			return turnResults.Sum(turnResult => turnResult.results.Count);
		}

		/// <summary>
		/// Keeps insertion order: turns in the order they were added, then entries within each
		/// turn. Priority is not used here. A null target throws on Equals.
		/// </summary>
		public List<ResultContainer> GetOrderedResultsFor(string deviceId)
		{
			var results = new List<ResultContainer>();
			foreach (var turnResult in turnResults)
				results.AddRange(turnResult.results.Where(result => result.target.Equals(deviceId)));

			return results.ToList();
		}

		/// <summary>
		/// TrimExcess also releases the list's spare capacity after clearing.
		/// </summary>
		public void ClearResults()
		{
			turnResults.Clear();
			turnResults.TrimExcess();
		}
	}
}
