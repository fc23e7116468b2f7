using System.Collections.Generic;
using GarriNix.Common.Inventory;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Money;

namespace GarriNix.Common.Items.Validation
{
    /// <summary>
    /// Validation entry points. Each returns a ValidationResult rather than throwing.
    /// </summary>
    public interface IValidation
    {
        /// <summary>
        /// objectData is untyped; which concrete data it must hold depends on validateType.
        /// </summary>
        ValidationResult Validate(ValidateType validateType, Item item, object objectData);

        /// <summary>
        /// Проверяем можно ли юзеру купить предмет
        /// </summary>
        /// <param name="item">Вещь</param>
        /// <param name="data">Данные продовца</param>
        /// <returns></returns>
        ValidationResult CheckItemForBuyProgressive(Item item, ShopTransactionProgressive data);
        /// <summary>
        /// quantity is the number of units being bought.
        /// </summary>
        ValidationResult CheckItemForBuy(Item item, int quantity);

        /// <summary>
        /// Проверяем можно ли игроку продать предмет
        /// </summary>
        /// <param name="item">Вещь</param>
        /// <returns></returns>
        ValidationResult CheckItemForSell(Item item, int quantity);

        /// <summary>
        /// Проверяем можем ли мы экипировать предмет
        /// </summary>
        /// <param name="item">Вещь</param>
        /// <param name="equipData">Данные по экипировки</param>
        /// <returns></returns>
        ValidationResult CheckForEquip(Item item, EquipData equipData);

        /// <summary>
        /// Проверяем можем ли мы снять предмет
        /// </summary>
        /// <param name="item">Вещь</param>
        /// <returns></returns>
        ValidationResult CheckForUnEquip(Item item);

        /// <summary>
        /// Проверяем можно ли покупать указанный скин
        /// </summary>
        /// <param name="item">Предмет</param>
        /// <param name="maxCharcatersCount">Максимальное количество героев</param>
        /// <returns></returns>
        ValidationResult CheckForBuyCharacter(Item item, int maxCharcatersCount);

        /// <summary>
        /// Проверяем можно ли продавать указанный скин
        /// </summary>
        /// <param name="item">Предмет</param>
        /// <param name="shopData">Данные продажи</param>
        /// <returns></returns>
        ValidationResult CheckForSellCharacter(Item item, CharacterShopTransactionData shopData);

        /// <summary>
        /// Проверяем на возможность заменить указанный скин на героя, или другой скин
        /// </summary>
        /// <param name="item">Предмет</param>
        /// <param name="replacementData">Данные для подмены</param>
        /// <returns></returns>
        ValidationResult CheckForReplaceCharacter(Item item, CharacterReplacementData replacementData);

        /// <summary>
        /// Проверяем можем ли мы использовать предмет
        /// </summary>
        /// <param name="item">Вещь</param>
        /// <returns></returns>
        ValidationResult CheckForUse(Item item, int count);
        
        /// <summary>
        /// Проверяем можем ли активировать эликсиры.
        /// </summary>
        /// <param name="itemId">Вещь</param>
        /// <returns></returns>
        ValidationResult CheckItemForBuffExpired(string itemId);

        /// <summary>
        /// Проверяем можем ли мы сделать определенную стадию крафта
        /// </summary>
        /// <param name="item">Предмет</param>
        /// <param name="pouch">Деньги</param>
        /// <param name="stageNumber">Номер стадии</param>
        /// <returns></returns>
        ValidationResult CheckForCraft(Item item, Pouch pouch, int stageNumber, string baseItemId);
        /// <summary>
        /// stageNumber selects the craft stage to boost.
        /// </summary>
        ValidationResult CheckBoostCraftStage(Item item, int stageNumber);

        /// <summary>
        /// Checks the given currency amounts, for example whether the player can pay them.
        /// </summary>
        ValidationResult CheckMoney(List<CurrencyContainer> currencies);
        ValidationResult ValidateItemActionPrice(List<CurrencyContainer> prices);
    }
}
