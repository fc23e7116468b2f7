using GarriNix.Common.ActionsInGame;
using GarriNix.Attributes;
using GarriNix.Common.GeoLocationMap;

namespace GarriNix.Common.InfoMarker
{
	class InfoMarkerStaticInformation
	{
	}

	/// <summary>
	/// Map marker data shared by every marker kind; Actions starts empty, never null.
	/// </summary>
	public class InfoMarkerBase
	{
		public string MarkerId;

		/// <summary>
		/// Ред.: Id иконки для Юнити отображения маркера 
		/// </summary>
		public string SpriteId;
		/// <summary>
		/// Ред.: Массив действий клиента
		/// </summary>
		public ActionDesc[] Actions;
		public string Image;
		public string Title;
		public MarkerType Type;
		public string Info;
		/// <summary>
		/// Ред.: Координаты и радиус отрисовки на карте
		/// </summary>
		public GeoPos Location;
		/// <summary>
		/// Ред.: Направление (если указано - то используется при переносе на карту)
		/// </summary>
		public float Directon;
		/// <summary>
		/// Ред.: Дистанция (если указано - то используется при переносе на карту)
		/// </summary>
		public float Distance;

		/// <summary>
		/// Ред.: Показывать только для игроков с подходящим левелом (если указано)
		/// </summary>
		public int MinLevel;
		/// <summary>
		/// Upper level bound paired with MinLevel.
		/// </summary>
		public int MaxLevel;
		/// <summary>
		/// Ред.: Маркер, который нельзя посетить повторно (портал квестовый, например)
		/// </summary>
		public bool NonPermanent;

		[Preserve]
		public InfoMarkerBase()
		{
			Actions = new ActionDesc[0];
		}
	}
}
