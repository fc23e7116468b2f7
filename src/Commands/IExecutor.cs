/*
 * Asynchronous contract that takes a commands list and produces a commands list of the same type.
 */
using System.Threading.Tasks;
using GarriNix.General;

namespace GarriNix.Commands
{
    public interface IExecutor<TCommandsList, TCommand>
        where TCommandsList : ComponentsListBase<TCommand>
        where TCommand : Command
    {
        Task<TCommandsList> Execute(TCommandsList commandsList);
    }
}
