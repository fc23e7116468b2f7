/*
 * Keeps a list of components and finds or removes them by type, matching with
 * IsTypeInherotorOrSame against each element's runtime type. AddComponent rejects a component when
 * an existing one already matches its type, so the list holds at most one component per matching
 * type. MergeCommandsList feeds another list through the same check, and AddComponent and
 * MergeCommandsList return this for chaining.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Extension;

namespace GarriNix.General
{
    public class ComponentsListBase<T> where T : class
    {
        public  List<T> commands;
        [Preserve]
        public ComponentsListBase()
        {
            commands = new List<T>();
        }

        [Preserve]
        public ComponentsListBase(params T[] components)
        {
            commands = components.ToList();
        }

        /// <summary>
        /// Returns the first component whose runtime type matches TComponent, cast to it, or null
        /// when none matches.
        /// </summary>
        public TComponent GetComponent<TComponent>() where TComponent : class
        {
            return commands.FirstOrDefault(a => typeof (TComponent).IsTypeInherotorOrSame(a.GetType())) as TComponent;
        }

        public void RemoveAllComponentsOfType<TComponent>() where TComponent : class
        {
            commands.RemoveAll(a => typeof(TComponent).IsTypeInherotorOrSame(a.GetType()));
        }

        /// <summary>
        /// Keeps only the components that match TComponent and drops every other one.
        /// </summary>
        public void RemoveAllComponentsExceptType<TComponent>() where TComponent : class
        {
            commands.RemoveAll(a => !typeof(TComponent).IsTypeInherotorOrSame(a.GetType()));
        }

        /// <summary>
        /// Compares the new component's type with each stored element's type; if one matches, the
        /// call leaves the list unchanged and does not report the skip.
        /// </summary>
        public ComponentsListBase<T> AddComponent(T command)
        {
            if (commands.FirstOrDefault(a => command.GetType().IsTypeInherotorOrSame(a.GetType())) != null)
                return this;
            commands.Add(command);
            return this;
        }

        /// <summary>
        /// A null argument is ignored. Each incoming component goes through AddComponent, so ones
        /// whose type already matches a stored component are dropped and the original list keeps
        /// priority.
        /// </summary>
        public ComponentsListBase<T> MergeCommandsList(ComponentsListBase<T> anotherComponentsListBase)
        {
            if (anotherComponentsListBase == null) return this;
            foreach (var command in anotherComponentsListBase.commands)
            {
                AddComponent(command);
            }
            return this;
        }

        public int Count()
        {
            return commands.Count();
        }

        public string PrintTypesNames()
        {
            return commands.Select(a => a.GetType().Name).ToText("Types:");
        }
    }
}
