/*
 * Checks player actions against the current item context (inventory, heroes, craft progress,
 * money) and the game config. Each check returns a ValidationResult with a code and an optional
 * message instead of throwing. Validate is the entry point for shop, equip, use and character
 * actions: it routes to the matching check and casts the loosely typed argument for it. The craft,
 * boost, buff and price checks are called directly. A check reads state without changing it, so
 * the action it approves must be carried out separately.
 */
namespace GarriNix.Common.Items.Validation
{
    using System.Collections.Generic;
    using System.Linq;
    using System;
    using Common.Inventory;
    using Common.Items.Component;
    using Common.Items.Craft;
    using Common.Items.Enums;
    using Common.Money;
    using GarriNix.General;

    public class Validation : IValidation
    {
        /// <summary>
        /// Supplies the inventory, the heroes, the craft data and the money checks used by every
        /// check.
        /// </summary>
        private readonly ItemContext _itemContext;
        private readonly GameConfig _gameConfig;
        private readonly ILogger _logger;

        public Validation(ItemContext itemContext, GameConfig gameConfig, ILogger logger)
        {
            _itemContext = itemContext;
            _gameConfig = gameConfig;
            _logger = logger;
        }

        /// <summary>
        /// objectData must match the action type: an int quantity for Buy, Use and Sell; EquipData
        /// for Equip; and the matching transaction or replacement data for the character actions.
        /// </summary>
        public ValidationResult Validate(ValidateType validateType, Item item, object objectData)
        {
            var validationResult = new ValidationResult();

            try
            { 
                // An action type without a case returns the freshly constructed default result
                // unchanged.
                switch (validateType)
                {
                    case ValidateType.Buy:
                        validationResult = CheckItemForBuy(item, (int)objectData);
                        break;
                    case ValidateType.BuyProgressive:
                        validationResult = CheckItemForBuyProgressive(item, (ShopTransactionProgressive)objectData);
                        break;
                    case ValidateType.Equip:
                        validationResult = CheckForEquip(item, (EquipData)objectData);
                        break;
                    case ValidateType.UnEquip:
                        validationResult = CheckForUnEquip(item);
                        break;
                    case ValidateType.Use:
                        validationResult = CheckForUse(item, (int)objectData);
                        break;
                    case ValidateType.Sell:
                        validationResult = CheckItemForSell(item, (int)objectData);
                        break;
                    case ValidateType.BuyCharacter:
                        // BuyCharacter ignores objectData and takes the hero limit from the game
                        // config.
                        validationResult = CheckForBuyCharacter(item, _gameConfig.characterStoreConfig.maxCharcatersCount);
                        break;
                    case ValidateType.SellCharacter:
                        validationResult = CheckForSellCharacter(item, (CharacterShopTransactionData)objectData);
                        break;
                    case ValidateType.ReplaceCharacter:
                        validationResult = CheckForReplaceCharacter(item, (CharacterReplacementData)objectData);
                        break;
                }
                return validationResult;
            }
            catch (InvalidCastException e)
            {
                return new ValidationResult()
                {
                    validationResultCode = ValidationResultCode.Error,
                    message = e.ToString()
                };
            }
        }

        /// <summary>
        /// Only checks item for money, cant check for something like having an item and such (because it cant have access to the item)
        /// </summary>
        public ValidationResult ValidateItemActionPrice(List<CurrencyContainer> prices)
        {
            try
            {
                // Checks only the money in the item context against the given prices.
                if (!_itemContext.HaveEnoughtMoney(prices))
                    return new ValidationResult(ValidationResultCode.NotEnoughtMoney, "not enought money");

                return new ValidationResult(ValidationResultCode.Ok, null);
            }
            catch (InvalidCastException e)
            {
                return new ValidationResult()
                {
                    validationResultCode = ValidationResultCode.Error,
                    message = e.ToString()
                };
            }
        }

        /// <summary>
        /// Progressive purchases need a BuyProgressiveComponent. The money check receives both the
        /// component's prices and the transaction data.
        /// </summary>
        public ValidationResult CheckItemForBuyProgressive(Item item, ShopTransactionProgressive data)
        {
            if(item == null)
                return new ValidationResult(ValidationResultCode.Error);

            var buyProgressiveComp = item.GetComponent<BuyProgressiveComponent>();

            if (buyProgressiveComp == null)
                return new ValidationResult(ValidationResultCode.Error, "item is not buyable");


            if (!_itemContext.HaveEnoughtMoneyProgressive(buyProgressiveComp.currencyContainers, data))
                return new ValidationResult(ValidationResultCode.NotEnoughtMoney, "not enought money");


            return new ValidationResult(ValidationResultCode.Ok);
        }
                
        public ValidationResult CheckForEquip(Item item, EquipData equipData)
        {
            // The item is matched by identifier, so the check needs the inventory copy to exist
            // even though the passed item may be a different instance.
            Item itemInInventory = _itemContext.itemContextData.Inventory.items.FirstOrDefault(x => x.identifier == item.identifier);

            if (itemInInventory == null)
                return new ValidationResult(ValidationResultCode.Error, $"Item with id {item.identifier} does not contains in inventory");

            // The EquipComponent is read from the passed item, not from the inventory copy.
            var equipComp = item.GetComponent<EquipComponent>();

            if (equipComp == null)
                return new ValidationResult(ValidationResultCode.Error, $"Item with id {item.identifier} dont have EquipComponent");


            // Buffs reject equipping when any inventory item already occupies the requested place.
            if (equipComp.equipType == EquipType.Buff)
            {
                foreach (var invItem in _itemContext.itemContextData.Inventory.items)
                {
                    var equipInfoComp = invItem.GetComponent<EquipInfoComponent>();

                    if (equipInfoComp == null)
                        continue;

                    if (equipInfoComp.placeId == equipData.placeToEquip)
                        return new ValidationResult(ValidationResultCode.AlreadyEquip);
                }
            }

            // Hero and belt items are rejected only when this same item already sits in the
            // requested place. MercenaryBelt and other types skip both place checks.
            if (equipComp.equipType == EquipType.Hero || equipComp.equipType == EquipType.PotionBelt || equipComp.equipType == EquipType.SkillBelt || equipComp.equipType == EquipType.StanceBelt)
            {
                foreach (var invItem in _itemContext.itemContextData.Inventory.items)
                {
                    var equipInfoComp = invItem.GetComponent<EquipInfoComponent>();

                    if (equipInfoComp == null)
                        continue;

                    if (equipInfoComp.placeId == equipData.placeToEquip && item.identifier == invItem.identifier)
                        return new ValidationResult(ValidationResultCode.AlreadyEquip);
                }
            }           

            return new ValidationResult(ValidationResultCode.Ok);
        }

        /// <summary>
        /// The order decides the code: an item not owned gives Error, and an owned but unequipped
        /// item gives AlredyUnEquip.
        /// </summary>
        public ValidationResult CheckForUnEquip(Item item)
        {
            if (!_itemContext.itemContextData.Inventory.IsInventoryContains(item.identifier))
                    return new ValidationResult(ValidationResultCode.Error, $"Item with id {item.identifier} does not contains in inventory");

            if (!_itemContext.itemContextData.Inventory.IsEquip(item.identifier))
                    return new ValidationResult(ValidationResultCode.AlredyUnEquip);

            return new ValidationResult(ValidationResultCode.Ok);
        }

        /// <summary>
        /// Replaces an owned hero with a new one. Heroes are keyed by identifier, so the new hero
        /// must not already be owned.
        /// </summary>
        public ValidationResult CheckForReplaceCharacter(Item item, CharacterReplacementData replacementData)
        {
            if (_itemContext.itemContextData.Heroes.ContainsKey(item.identifier))
                return new ValidationResult(ValidationResultCode.PlayerHasCharacterWithSameName);

            // The buy price for a single hero is always checked.
            var priceForBuy = _itemContext.GetBuyPrice(item, 1);
            bool haveEnought = _itemContext.HaveEnoughtMoney(priceForBuy);

            // When experience points are returned, their cost is checked as a separate call, not
            // added to the buy price.
            if(replacementData.expPointReturn)
                haveEnought = haveEnought && _itemContext.HaveEnoughtMoney(new List<CurrencyContainer>() { replacementData.pointsReturnCost });

            if (!haveEnought)
                return new ValidationResult(ValidationResultCode.NotEnoughtMoney);

            // The replaced hero's existence is checked last, so a missing hero with too little
            // money reports NotEnoughtMoney.
            if (!_itemContext.itemContextData.Heroes.ContainsKey(replacementData.heroItemForReplace.identifier))
                return new ValidationResult(ValidationResultCode.NoSuchNameBetweenHeroes);

            return new ValidationResult(ValidationResultCode.Ok);
        }
               

        public ValidationResult CheckForSellCharacter(Item item, CharacterShopTransactionData shopData)
        {
            if (!_itemContext.itemContextData.Heroes.ContainsKey(item.identifier))
                return new ValidationResult(ValidationResultCode.NoSuchNameBetweenHeroes);


            // Selling needs at least two heroes; with exactly one, the result is LastHero.
            if (!(_itemContext.itemContextData.Heroes.Count > 1))
                return new ValidationResult(ValidationResultCode.LastHero);

            if(shopData.expPointReturn)
            {
                var haveEnought = _itemContext.HaveEnoughtMoney(new List<CurrencyContainer>() { shopData.pointsReturnCost });
                if (!haveEnought)
                    return new ValidationResult(ValidationResultCode.NotEnoughtMoney);
            }

            return new ValidationResult(ValidationResultCode.Ok);
        }

        /// <summary>
        /// e.g. maxCharcatersCount 3 and 3 owned heroes gives NotEnoughSlotsForCharacter. The
        /// duplicate check comes before the slot and money checks.
        /// </summary>
        public ValidationResult CheckForBuyCharacter(Item item, int maxCharcatersCount)
        {
            if (_itemContext.itemContextData.Heroes.ContainsKey(item.identifier))
                return new ValidationResult(ValidationResultCode.PlayerHasCharacterWithSameName);

            if(!(_itemContext.itemContextData.Heroes.Count < maxCharcatersCount))
                return new ValidationResult(ValidationResultCode.NotEnoughSlotsForCharacter);

                    var priceForBuy = _itemContext.GetBuyPrice(item, 1);
                    var haveEnought = _itemContext.HaveEnoughtMoney(priceForBuy);

                    if (!haveEnought)
                        return new ValidationResult(ValidationResultCode.NotEnoughtMoney);

            return new ValidationResult(ValidationResultCode.Ok);
        }

        public ValidationResult CheckItemForBuy(Item item, int quantity)
        {
            if(item == null)
                return new ValidationResult(ValidationResultCode.Error);

            var buyComp = item.GetComponent<BuyComponent>();

            if (buyComp == null)            
                return new ValidationResult(ValidationResultCode.Error, "item is not buyable");

            // The price is computed for the whole quantity, so buying 3 is checked against the
            // total for 3, as computed by GetBuyPrice.
            var priceForBuy = _itemContext.GetBuyPrice(item, quantity);

            if (!_itemContext.HaveEnoughtMoney(priceForBuy))
                return new ValidationResult(ValidationResultCode.NotEnoughtMoney, "not enought money");

            return new ValidationResult(ValidationResultCode.Ok);
        }

        public ValidationResult CheckItemForSell(Item item, int quantity)
        {
            if(item == null)
                return new ValidationResult(ValidationResultCode.Error);

            var sellComp = item.GetComponent<SellComponent>();

            if (sellComp == null)
                return new ValidationResult(ValidationResultCode.Error, "item is not sellable");

                    // e.g. selling 5 with 3 owned gives DontHaveItem with the message "need:5
                    // have:3".
                    var haveCount = _itemContext.itemContextData.Inventory.GetCountOfItem(item.identifier);

                    if (haveCount < quantity)
                        return new ValidationResult(ValidationResultCode.DontHaveItem, "not enought in inventory need:" + quantity + " have:" + haveCount);


            return new ValidationResult(ValidationResultCode.Ok);
        }

        /// <summary>
        /// Only the owned count is checked; e.g. count 2 with 1 owned gives DontHaveItem.
        /// </summary>
        public ValidationResult CheckForUse(Item item, int count)
        {
            var haveCount = _itemContext.itemContextData.Inventory.GetCountOfItem(item.identifier);

            if (haveCount < count)
                return new ValidationResult(ValidationResultCode.DontHaveItem);

            return new ValidationResult(ValidationResultCode.Ok);
        }

        #region Buffs

        /// <summary>
        /// Passes only when the item is owned and its inventory copy carries an EquipInfoComponent;
        /// otherwise the result is DontHaveItem.
        /// </summary>
        public ValidationResult CheckItemForBuffExpired(string itemId)
        {
            var haveCount = _itemContext.itemContextData.Inventory.GetCountOfItem(itemId);

            if (!(haveCount > 0))
                return new ValidationResult(ValidationResultCode.DontHaveItem);

            var item = _itemContext.itemContextData.Inventory.TryGetItem(itemId);

            var equipInfoComp = item.GetComponent<EquipInfoComponent>();

            if (equipInfoComp == null)
                return new ValidationResult(ValidationResultCode.DontHaveItem);

            return new ValidationResult(ValidationResultCode.Ok);
        }

        #endregion
        
        /// <summary>
        /// The checks run in order: craftability, stage index, start price from the item context,
        /// then the stage's own requirements and an optional base item. The first failure is
        /// returned.
        /// </summary>
        public ValidationResult CheckForCraft(Item item, Pouch pouch, int stageNumber, string baseItemId)
        {
            var craftComp = item.GetComponent<CraftComponent>();

            if (craftComp == null)
            {
                return new ValidationResult(ValidationResultCode.Error, $"item {item.identifier} is not craftable");
            }

            // An out-of-range stage number yields Error rather than an index exception.
            if(!(craftComp.craftStages.Length > stageNumber))
            {
                return new ValidationResult(ValidationResultCode.Error, $"{item.identifier} doesnt have stage {stageNumber}");
            }

            if (craftComp.craftStages[stageNumber].startCraftPrice != null)
            {
                var moneyValidationResult = CheckMoney(craftComp.craftStages[stageNumber].startCraftPrice);
                if (moneyValidationResult.validationResultCode != ValidationResultCode.Ok)
                    return moneyValidationResult;
            }                

            // Inventory and pouch requirements are delegated to the CraftComponent; the result is
            // logged before the base item check.
            bool canCraft = craftComp.CanStartStage(stageNumber, _itemContext.itemContextData.Inventory, pouch);
            _logger.Log("can craft:" + canCraft.ToString());
            // An empty baseItemId skips the base item requirement; otherwise the base item must be
            // in the inventory.
            if (!string.IsNullOrEmpty(baseItemId))
            {
                bool haveItem = _itemContext.itemContextData.Inventory.IsInventoryContains(baseItemId);

                _logger.Log("contains base:" + baseItemId + " :" + haveItem.ToString());
                canCraft &= haveItem;
            }

            // Every failure after the price check gives the same generic message.
            if (!canCraft)
                return new ValidationResult(ValidationResultCode.Error, "cant start craft");

            return new ValidationResult(ValidationResultCode.Ok);
        }

        /// <summary>
        /// A stage can be boosted only while the player's craft of this item exists and that stage
        /// is flagged InProgress, and only if the boost price can be paid.
        /// </summary>
        public ValidationResult CheckBoostCraftStage(Item item,int stageNumber)
        {
            var craftComp = item.GetComponent<CraftComponent>();

            if(craftComp == null)
            {
                return new ValidationResult(ValidationResultCode.Error, $"item {item.identifier} is not craftable");
            }

            if(!(craftComp.craftStages.Length > stageNumber))
            {
                return new ValidationResult(ValidationResultCode.Error, $"{item.identifier} doesnt have stage {stageNumber}");
            }

            // The player's craft is found by matching its craftId with the item identifier.
            var playerCraft = _itemContext.itemContextData.CraftDatas.FirstOrDefault(a => a.craftId.Equals(item.identifier));
            if(playerCraft == null)
            {
                return new ValidationResult(ValidationResultCode.Error, $"item {item.identifier} craft is not in progress");
            }

            // This uses the stored flag, so a stage whose time has elapsed but was never marked
            // Completed still counts as in progress here.
            if (playerCraft.GetStageCondition(stageNumber) != CraftCondition.InProgress)
            {
                return new ValidationResult(ValidationResultCode.Error, $"item {item.identifier} craft stage {stageNumber} is not in progress. cant boost");
            }

            if(!_itemContext.HaveEnoughtMoney(craftComp.craftStages[stageNumber].boostPrice))
            {
                return new ValidationResult(ValidationResultCode.NotEnoughtMoney);
            }


            return new ValidationResult(ValidationResultCode.Ok);
        }

        /// <summary>
        /// Checks the prices only against the money in the item context.
        /// </summary>
        public ValidationResult CheckMoney(List<CurrencyContainer> currencies)
        {
            if (!_itemContext.HaveEnoughtMoney(currencies))
                return new ValidationResult(ValidationResultCode.NotEnoughtMoney);


            return new ValidationResult(ValidationResultCode.Ok);
        }

    }
}
