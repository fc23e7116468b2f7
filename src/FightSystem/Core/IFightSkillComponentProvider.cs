/*
 * Contract for getting fight skill containers, either by identifier string or picked at random.
 */
using GarriNix.Common.Items.Component.Fight.Base;
using GarriNix.General;

namespace GarriNix.FightSystem.Core
{
    public interface IFightSkillComponentProvider
    {
        FightSkillContainer GetFightSkillComponentContainer(string identificator);
        /// <summary>
        /// The caller supplies the System.Random, so its sequence comes from whatever generator is
        /// passed in.
        /// </summary>
        FightSkillContainer GetRandomFightSkillComponentContainer(FightSkillComponentType type, FightSkillInflictionType inflictionType, System.Random random);
    }
}
