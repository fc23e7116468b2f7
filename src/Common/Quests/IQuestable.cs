using System.Collections.Generic;

using GarriNix.Common.Mobs.Generation.Parameters;

namespace GarriNix.Common.Quests
{
    /// <summary>
    /// Supplies the mobs a quest needs generated, plus the chance of generating an additional mob.
    /// </summary>
    public interface IQuestable
    {
        /// <summary>
        /// Вероятность генерации дополнительного мобика
        /// </summary>
        float ChanceOfGeneringAdditionalMob { get; }

        /// <summary>
        /// Ключи мобов, которые относяться к квесту
        /// Моб должен быть в spider_json как момент.
        /// Его просто запускает на генерацию
        /// </summary>
        /// <returns></returns>
        List<UnitGenerationParameters> GetQuestRelatedMobs();

        /// <summary>
        /// Ключи уников, которые относяться к квесту
        /// </summary>
        /// <returns></returns>
        List<UniqueMobGenerationParameters> GetQuestRelatedUniqueMobs();

    }
}
