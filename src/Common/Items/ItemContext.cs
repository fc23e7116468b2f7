/*
 * Applies shop, inventory, crafting and hero operations to the player state reached through
 * itemContextData, which every public method reads or changes. Buying, selling, repair and reward
 * methods price the item from its components, pass each currency through MakeTransaction to the
 * pouch, and throw ItemContextException when the pouch refuses. Most paid operations charge first
 * and change the inventory only after the charge goes through. Hero purchase, sale and replacement
 * keep the Heroes collection, the inventory and NameOfPlayersHero in step. Merge and
 * GetFullCraftedItem rebuild an item by layering inventory components over database components and
 * replaying its crafted changes in date order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;

using GarriNix.Common.Admin;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Component.Fight;
using GarriNix.Common.Items.Craft;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Money;
using GarriNix.Common.Player;
using GarriNix.Common.Inventory;
using GarriNix.Common.Shop;
using GarriNix.Common.Statistics;
using GarriNix.General;


namespace GarriNix.Common.Items
{
	using Common.Items.Component.Craft;

	public class ItemContext
	{
		/// <summary>
		/// Player state shared by all methods: pouch, inventory, heroes, craft data, discounts,
		/// level data and the selected hero name.
		/// </summary>
		public IItemContextData itemContextData;
		private readonly ILogger _logger;
		

		public ItemContext( IItemContextData itemContextData, ILogger logger )
		{
			this.itemContextData = itemContextData;
			_logger = logger;
		}

		/// <summary>
		/// Builds the price in three steps: BuyComponent's price for the amount, then
		/// LevelDependencePriceComponent's adjustment for the player's level, then the active
		/// discount. With no BuyComponent an empty list comes back, which MakeTransaction treats as
		/// a charge that succeeds.
		/// </summary>
		public List<CurrencyContainer> GetBuyPrice( Item item, int amount )
		{
			var resultPrice = new List<CurrencyContainer>();
			var buyComponent = item.GetComponent<BuyComponent>();
			if ( buyComponent == null )
				return resultPrice;
			
			resultPrice = buyComponent.GetPriceForAmount( amount );
			
			var levelRelatedPriceComponent = item.GetComponent<LevelDependencePriceComponent>(); 
			if( levelRelatedPriceComponent != null )
			{
				resultPrice = levelRelatedPriceComponent.GetPrice( resultPrice, itemContextData.LevelData.level );
			}

			// A discount is a whole percent: a count of 200 at 15 percent becomes 200 - 30 = 170.
			var discount = GetDiscountForItem( item );
			if ( discount > 0)
			{
				foreach ( var resultPriceItem in resultPrice )
				{
					// The cut is truncated by the int cast, so 99 at 15 percent cuts 14.85 down to
					// 14 and leaves 85.
					resultPriceItem.count = resultPriceItem.count - (int)( resultPriceItem.count * discount * 0.01f );
				}
			}

			return resultPrice;
		}

		/// <summary>
		/// Charges GetBuyPrice for count units, then adds either the item or, for a pack, each
		/// packed entry multiplied by count: a pack of 3 potions bought twice adds 6 potions.
		/// </summary>
		public void BuyItem( Item item, int count )
		{
			var prices = GetBuyPrice( item, count );
			var status = MakeTransaction( prices, MoneyValueType.Spent );
			if ( !status )
				throw new ItemContextException( "error in buy transaction" );

			var packDataComponent = item.GetComponent<PackDataComponent>();

			// handle if item is pack
			if ( packDataComponent != null )
			{
				var itemsToAdd = packDataComponent.itemsInPack;
				foreach ( var itemCount in itemsToAdd )
					itemContextData.Inventory.AddToInventory( itemCount.item, itemCount.Count * count );
			}
			else
			{
				itemContextData.Inventory.AddToInventory( item, count );
			}
		}

		/// <summary>
		/// Charges the given prices, then sets the fight counter on the item instance passed in
		/// back to 0.
		/// </summary>
		public void RepairItem( Item item, List<CurrencyContainer> prices )
		{
			var status = MakeTransaction( prices, MoneyValueType.Spent );
			if ( !status )
				throw new ItemContextException( "error in repair item transaction" );
			item.GetComponent<NumberOfFightsComponent>().numberOfFights = 0;
		}

		/// <summary>
		/// Registers the hero under the item identifier, charges, then adds its starting inventory;
		/// a failed charge takes the hero back and throws.
		/// </summary>
		public void BuyCharacter( Item item )
		{
			// The hero record takes its name, look and stats from the item's components, and
			// experience starts at 0.
			var commonHeroInformation = new CommonHeroInformation(
				item.name,
				item.GetComponent<HeroLookComponent>(),
				item.GetComponent<UnitStatsComponent>().stats );
			var playerData = new PlayerData
			{
				commonHeroInformation = commonHeroInformation,
				banInformation = new BanInformation(),
				experiencePoints = 0,
				playTimeStatistics = new PlayTimeStatistics()
			};
			itemContextData.Heroes.Add( item.identifier, playerData );

			var prices = GetBuyPrice( item, 1 );
			var status = MakeTransaction( prices, MoneyValueType.Spent );
			if ( !status )
			{
				itemContextData.Heroes.Remove( item.identifier );
				throw new ItemContextException( "error in buy transaction" );
			}

			var inventoryComponent = item.GetComponent<InventoryComponent>();
			// Starting items come from the item's InventoryComponent and are added only after the
			// charge succeeds.
			itemContextData.Inventory.AddMultipleItems( inventoryComponent.inventory.items );
		}

		/// <summary>
		/// Same charging and pack expansion as BuyItem, with count defaulting to 1.
		/// </summary>
		public void BuyMercenary( Item item, int count = 1 )
		{
			var prices = GetBuyPrice( item, count );
			var status = MakeTransaction( prices, MoneyValueType.Spent );
			if ( !status )
				throw new ItemContextException( "error in buy transaction" );

			var packDataComponent = item.GetComponent<PackDataComponent>();
			// handle if item is pack
			if ( packDataComponent != null )
			{
				var itemsToAdd = packDataComponent.itemsInPack;
				foreach ( var itemCount in itemsToAdd )
					itemContextData.Inventory.AddToInventory( itemCount.item, itemCount.Count * count );
			}
			else
			{
				itemContextData.Inventory.AddToInventory( item, count );
			}
		}

		public void SellCharacter( Item item, CharacterShopTransactionData shopData )
		{
			// Experience is read first because DeleteCharacter below removes the record
			// GetExpPointFromCharacter looks up.
			var exppointFromCharacter = GetExpPointFromCharacter( item.identifier );
			
			// Returning experience costs pointsReturnCost and moves the points into
			// pendingUpdatePoints once that charge has gone through.
			if ( shopData.expPointReturn && exppointFromCharacter != 0 )
			{
				var sellContainer = new List<CurrencyContainer>
				{
					shopData.pointsReturnCost
				};
				var statusPoints = MakeTransaction( sellContainer, MoneyValueType.Spent );
				if ( !statusPoints )
					throw new ItemContextException( "error in return points transaction" );

				itemContextData.LevelData.pendingUpdatePoints += exppointFromCharacter;
			}

			DeleteCharacter( item.identifier );
			// Earnings from the item's SellComponent list are credited after the hero has been
			// removed.
			var currencyContainers = GetCurrencyContainers( item, TransactionType.Sell );
			MakeTransaction( currencyContainers, MoneyValueType.Earned );

			// If the sold hero was the selected one, selection moves to the first remaining hero,
			// or to the default value when no other hero is left.
			if ( item.identifier == itemContextData.NameOfPlayersHero )
				itemContextData.NameOfPlayersHero = itemContextData.Heroes.Keys.FirstOrDefault( x => x != item.identifier );
		}

		/// <summary>
		/// Charges the item's whole BuyComponent list as stored, without the amount scaling, level
		/// pricing and discount that GetBuyPrice would apply.
		/// </summary>
		public void UpdateMercsShop( Item item )
		{
			var currencyContainers = GetCurrencyContainers( item, TransactionType.Buy );
			var status = MakeTransaction( currencyContainers, MoneyValueType.Spent );
			if ( !status )
				throw new ItemContextException( "error in update mercs shop transaction" );
		}

		public void ReplaceCharacter( Item item, CharacterReplacementData shopData )
		{
			// The order is: buy the new hero, experience refund, then delete the old one, so a
			// failed purchase credits no points and the old hero's data is read while it still exists.
			var expPointFromCharacter = GetExpPointFromCharacter( shopData.heroItemForReplace.identifier );

			BuyCharacter( item );

			if ( shopData.expPointReturn && expPointFromCharacter != 0 )
			{
				var sellContainer = new List<CurrencyContainer>
				{
					shopData.pointsReturnCost
				};
				var statusPoints = MakeTransaction( sellContainer, MoneyValueType.Spent );
				if ( !statusPoints )
					throw new ItemContextException( "error in return points transaction" );

				itemContextData.LevelData.pendingUpdatePoints += expPointFromCharacter;
			}

			DeleteCharacter( shopData.heroItemForReplace.identifier );

			// The new hero becomes the selected one only when the replaced hero was selected.
			if ( shopData.heroItemForReplace.identifier == itemContextData.NameOfPlayersHero )
				itemContextData.NameOfPlayersHero = item.identifier;
		}

		/// <summary>
		/// Credits SellComponent's price for count units, then removes count units from the
		/// inventory.
		/// </summary>
		public void SellItem( Item item, int count )
		{
			var prices = item.GetComponent<SellComponent>().GetPriceForAmount( count );
			var status = MakeTransaction( prices, MoneyValueType.Earned );
			if ( !status )
				throw new ItemContextException( "error in sell transaction" );
			itemContextData.Inventory.RemoveFromInventory( item, count );
		}

		/// <summary>
		/// Charges the given prices and then removes one unit of item from the inventory.
		/// </summary>
		public void DisassemblyItem( Item itemDb, Item item, List<CurrencyContainer> prices )
		{
			var status = MakeTransaction( prices, MoneyValueType.Spent );
			if ( !status )
				throw new ItemContextException( "error in disassembly item transaction" );

			itemContextData.Inventory.RemoveFromInventory( item, 1 );
		}

		/// <summary>
		/// Craft progress is kept per item identifier in CraftDatas; the first call creates the
		/// record with baseItemId, and later calls reuse it and leave its baseItemId as it was.
		/// </summary>
		public void StartCraftStage( Item item, int stageNumber, string baseItemId )
		{
			var compCraft = item.GetComponent<CraftComponent>();
			var craftData = itemContextData.CraftDatas.FirstOrDefault(a => a.craftId.Equals(item.identifier));

			if (craftData == null)
			{
				craftData = new CraftData(item.identifier, compCraft);
				craftData.baseItemId = baseItemId;
				itemContextData.CraftDatas.Add(craftData);
			}
			
			craftData.StartStage( stageNumber, itemContextData.Inventory, itemContextData.Pouch, compCraft );
		}

		public void BoostCraftStage( Item item, int stageNumber )
		{
			var compCraft = item.GetComponent<CraftComponent>();
			// A craft that was not started, or a stage number outside craftStages, throws before
			// any money is taken.
			var craftData = itemContextData.CraftDatas.FirstOrDefault( a => a.craftId.Equals( item.identifier ) );
			if ( craftData == null )
				throw new ItemContextException( "cant boost not started craft stage" );
			var status = MakeTransaction( compCraft.craftStages[stageNumber].boostPrice, MoneyValueType.Spent );
			if ( !status )
				throw new ItemContextException( "error in BoostCraftStage transaction" );
			// The stage is finished only after its boost price has been paid.
			craftData.FinishStage( stageNumber );
		}

		/// <summary>
		/// Puts exactly the resources the stage still lacks into the inventory, with no charge.
		/// </summary>
		public void AddMissingItemsForCraft( Item item, int stageNumber )
		{
			var compCraft = item.GetComponent<CraftComponent>();
			var missingItems = compCraft.craftStages[stageNumber].GetMissingResources( itemContextData.Inventory );
			itemContextData.Inventory.AddToInventory( missingItems );
		}

		public void Equip( Item item, EquipData equipData )
		{
			itemContextData.Inventory.Equip( item, equipData );
		}

		public void UnEquip( Item item )
		{
			itemContextData.Inventory.UnEquip( item );
		}

		/// <summary>
		/// Consumes count units by removing them from the inventory.
		/// </summary>
		public void Use( Item item, int count )
		{
			itemContextData.Inventory.RemoveFromInventory( item, count );
		}

		/// <summary>
		/// Stores the given list reference as the store contents, replacing the previous list.
		/// </summary>
		public void UpdateCharacterStore( List<string> characterStore )
		{
			itemContextData.NameOfCharactersInStore = characterStore;
		}

		/// <summary>
		/// In-app rewards count as Purchased money and all others as Earned; a null or empty list
		/// does nothing.
		/// </summary>
		public void AddRewardMoney( List<CurrencyContainer> money, bool isInApp )
		{
			if ( money != null && money.Count > 0 )
			{
				var moneyValueType = isInApp ? MoneyValueType.Purchased : MoneyValueType.Earned;
				var status = MakeTransaction( money, moneyValueType );
				if ( !status )
					throw new ItemContextException( "failed transaction" );
			}
		}

		/// <summary>
		/// Adds the rewards first, then tries to equip those that AutoEquip accepts; a null list
		/// does nothing.
		/// </summary>
		public void AddRewardItems( List<ItemCount> items )
		{
			if ( items != null )
			{
				itemContextData.Inventory.AddToInventory( items );
				AutoEquip( items );
			}
		}

		/// <summary>
		/// Each merged currency is checked at GetProgressivePrice(times) * quantity, and the first
		/// one the pouch cannot cover returns false.
		/// </summary>
		public bool HaveEnoughtMoneyProgressive( List<CurrencyContainerProgressive> prices, ShopTransactionProgressive data )
		{
			var localPrice = CurrencyContainerProgressive.MergeSimilar( prices );

			foreach ( var priceItem in localPrice )
			{
				var count = priceItem.GetProgressivePrice( data.times ) * data.quantity;
				var result = itemContextData.Pouch.CheckAmount(
					new List<CurrencyContainer>{
						new CurrencyContainer( priceItem.currencyType, count )
					} );

				if ( !result )
					return false;
			}
			return true;
		}

		/// <summary>
		/// Counts are summed per currency before checking, so two gold entries of 50 and 30 are
		/// checked as one need for 80 rather than separately; an empty list returns true.
		/// </summary>
		public bool HaveEnoughtMoney( List<CurrencyContainer> prices )
		{
			var localPrice = new Dictionary<CurrencyType, int>();

			foreach ( var priceItem in prices )
			{
				if ( localPrice.ContainsKey( priceItem.currencyType ) )
					localPrice[ priceItem.currencyType ] += priceItem.count;
				else
					localPrice.Add( priceItem.currencyType, priceItem.count );
			}

			foreach ( var priceItem in localPrice )
			{
				var result = itemContextData.Pouch.CheckAmount(
					new List<CurrencyContainer>{
						new CurrencyContainer( priceItem.Key, priceItem.Value )
					} );

				if ( !result )
					return false;
			}
			return true;
		}

		/// <summary>
		/// The progressive price is charged per currency, then AddItem expands packs the same way
		/// BuyItem does.
		/// </summary>
		public void BuyItemProgressive( Item item, ShopTransactionProgressive data )
		{
			var prices = item.GetComponent<BuyProgressiveComponent>().currencyContainers;
			var status = MakeTransactionProgressive( prices, data.quantity, data.times, MoneyValueType.Spent );
			if ( !status )
				throw new ItemContextException( "error in buy transaction" );

			AddItem( item, data.quantity );
		}

		public void AddItem( Item item, int quantity )
		{
			var packDataComponent = item.GetComponent<PackDataComponent>();

			// handle if item is pack
			if ( packDataComponent != null )
			{
				var itemsToAdd = packDataComponent.itemsInPack;
				foreach ( var itemCount in itemsToAdd )
					itemContextData.Inventory.AddToInventory( itemCount.item, itemCount.Count * quantity );
			}
			else
			{
				itemContextData.Inventory.AddToInventory( item, quantity );
			}
		}

		public void SubtractMoney( List<CurrencyContainer> container )
		{
			var status = MakeTransaction( container, MoneyValueType.Spent );
			if ( !status )
				throw new ItemContextException( "error in transaction" );
		}

		/// <summary>
		/// Level is LevelRangeComponent's minLevel, or 1 without one. With maxBattleAmount 10 and 4
		/// fights left, foughtAmount is 10 + 6 = 16, and level 2 with dustCoeff 0.5 gives 16 after
		/// the int cast.
		/// </summary>
		public int GetDustAmount( Item item, GameConfig gameConfig )
		{
			var itemLevel = 1;
			if ( item.GetComponent<LevelRangeComponent>() != null)
				itemLevel = item.GetComponent<LevelRangeComponent>().minLevel;
			var remaindFights = item.GetComponent<NumberOfFightsComponent>().numberOfFights;
			var maxBattleAmount = item.GetComponent<EnduranceComponent>().maxBattleAmount;
			var foughtAmount = maxBattleAmount + ( maxBattleAmount - remaindFights );
			return (int)( itemLevel * gameConfig.itemConfig.dustCoeff * foughtAmount );
		}

		/// <summary>
		/// Inventory components take precedence: database components whose exact type already
		/// appears on the inventory clone are removed from dbItemClone, the rest are appended to
		/// inventoryItemClone, and that clone is returned, rebuilt through GetFullCraftedItem when
		/// crafted. Example: inventory holds NumberOfFightsComponent, the database item holds
		/// NumberOfFightsComponent and BuyComponent; the result keeps the inventory fight count and
		/// gains BuyComponent. Both clones are changed in place.
		/// </summary>
		public Item Merge( IItemsHandler itemHandler, Item dbItemClone, Item inventoryItemClone )
		{
			if ( inventoryItemClone == null )
			{
				return dbItemClone;
			}

			if ( dbItemClone == null )
			{
				return GetFullCraftedItem( inventoryItemClone, itemHandler );
			}

			// The type query is lazy but is evaluated inside RemoveAll, before AddRange adds the
			// database components to the inventory list.
			var typesInInventoryItem = inventoryItemClone.components.Select( i => i.GetType() );

			dbItemClone.components.RemoveAll( a => typesInInventoryItem.Contains( a.GetType() ) );

			inventoryItemClone.components.AddRange( dbItemClone.components );

			if ( inventoryItemClone.GetComponent<CraftedItemComponent>() != null )
				return GetFullCraftedItem( inventoryItemClone, itemHandler );

			return inventoryItemClone;
		}

		/// <summary>
		/// Only discounts whose window strictly contains the current UTC time count. Discounts and
		/// their elements are scanned in list order and the first element matching by identifier,
		/// category or rarity decides, so an earlier smaller discount wins over a later larger one;
		/// no match gives 0.
		/// </summary>
		private int GetDiscountForItem( Item item )
		{
			var availableDiscounts = itemContextData.Discounts.Where( a => a.StartDate < DateTime.UtcNow && a.EndDate > DateTime.UtcNow ).ToList();

			if ( availableDiscounts.Count == 0 )
				return 0;

			foreach ( var discountData in availableDiscounts )
			{
				foreach ( var discountElement in discountData.Elements )
				{
					switch ( discountElement.Type )
					{
						case DiscountType.ParticularItem:
							if ( item.identifier == discountElement.ItemId )
								return discountData.DiscountAmount;
							break;
						case DiscountType.ItemCategory:
							if ( item.category == discountElement.Category )
								return discountData.DiscountAmount;
							break;
						case DiscountType.ItemRarity:
							if ( item.GetComponent<RarityComponent>() != null )
							{
								var itemRarity = item.GetComponent<RarityComponent>().rarity;
								if ( itemRarity == discountElement.Rarity )
									return discountData.DiscountAmount;
							}
							break;
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Returns the component's own list rather than a copy, and null for any other transaction
		/// type.
		/// </summary>
		private List<CurrencyContainer> GetCurrencyContainers( Item item, TransactionType transType )
		{
			if ( transType.Equals( TransactionType.Sell ) )
				return item.GetComponent<SellComponent>().currencyContainers;
			if ( transType.Equals( TransactionType.Buy ) )
				return item.GetComponent<BuyComponent>().currencyContainers;
			return null;
		}

		/// <summary>
		/// Sends each currency to the pouch one at a time as a new CurrencyContainer and returns
		/// false at the first refusal, after the entries before it have already been processed; an
		/// empty list returns true.
		/// </summary>
		private bool MakeTransaction( List<CurrencyContainer> prices, MoneyValueType moneyValueType )
		{
			foreach ( var priceItem in prices )
			{
				var status = itemContextData.Pouch.ProcessTransaction(
					new CurrencyContainer( priceItem.currencyType, priceItem.count ),
					moneyValueType );
				if ( !status )
					return false;
			}
			return true;
		}

		/// <summary>
		/// Works like MakeTransaction, with each count computed as GetProgressivePrice(times) *
		/// count.
		/// </summary>
		private bool MakeTransactionProgressive( List<CurrencyContainerProgressive> prices, int count, int times, MoneyValueType moneyValueType )
		{
			foreach ( var priceItem in prices )
			{
				var countResult = priceItem.GetProgressivePrice( times ) * count;

				var status = itemContextData.Pouch.ProcessTransaction(
					new CurrencyContainer( priceItem.currencyType, countResult),
					moneyValueType );

				if ( !status )
					return false;
			}
			return true;
		}

		private uint GetExpPointFromCharacter( string identifier )
		{
			return itemContextData.Heroes[identifier].experiencePoints;
		}

		/// <summary>
		/// Removes the hero record, then notifies the inventory through OnDeleteHero.
		/// </summary>
		private void DeleteCharacter( string identifier )
		{
			itemContextData.Heroes.Remove( identifier );
			itemContextData.Inventory.OnDeleteHero( identifier );
		}

		/// <summary>
		/// Only items with an EquipComponent whose type Inventory.IsAutoEquipAfterReward accepts
		/// are equipped, into the free belt slot GetFreeSlot returns; -1 means no slot is free and
		/// the item stays unequipped. The slot index is passed as a string in placeToEquip.
		/// </summary>
		private void AutoEquip( List<ItemCount> items )
		{
			foreach ( var itemCount in items )
			{
				var equipComponent = itemCount.item.GetComponent<EquipComponent>();
				if ( equipComponent != null && Inventory.IsAutoEquipAfterReward( equipComponent.equipType ) )
				{
					var freePlace = itemContextData.Inventory.GetFreeSlot( equipComponent.equipType.ToBeltType() );
					if ( freePlace != -1 )
					{
						itemContextData.Inventory.Equip( itemCount.item, new EquipData { placeToEquip = freePlace.ToString() } );
					}
				}
			}
		}

		/// <summary>
		/// Replays crafted changes oldest first: CraftedItemComponentsGroup collects the crafted
		/// components through Item.GetComponent's group path, they are sorted by craftDate, and
		/// each IItemChanger replaces craftedItem with its result, after which fight components are
		/// recomposed. Items without a CraftedItemComponent come back unchanged.
		/// </summary>
		private Item GetFullCraftedItem( Item craftedItem, IItemsHandler itemsHandler )
		{
			if ( craftedItem.GetComponent<CraftedItemComponent>() == null)
				return craftedItem;

			var craftComponents = craftedItem.GetComponent<CraftedItemComponentsGroup>().GetComponents().OrderBy(a=> ((CraftedItemComponent)a).craftDate).ToList();
			
			_logger.Log(craftedItem.identifier + " craftcomponents count: " + craftComponents.Count);

			foreach ( var component in craftComponents )
			{
				_logger.Log(((CraftedItemComponent) component).craftDate +"  " + component.GetType() );
				if ( !( component is IItemChanger ) )
					continue;

				craftedItem = (component as IItemChanger).Apply( craftedItem, itemsHandler, _logger );
				FightDataHelper.ComposeFightComponents( craftedItem, _logger );
			}
			return craftedItem;
		}
	}
}
