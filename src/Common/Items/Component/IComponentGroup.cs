using System;
using System.Collections.Generic;

namespace GarriNix.Common.Items.Component
{
    /// <summary>
    /// Используется для синхронизации между компонентами. Если какой-то компонент не решил нашу проблему,
    /// значит нужно синхронизировать его с другим.
    ///
    /// Например, нужно на клиентской стороне сделать описание предмета. Компонентов-таблиц много (более 6,
    /// а например так вообще целых десять), это делает код генерирующий описание сложным. Можно объединить группу компонентов в IComponentGroup,
    /// и сгенерировать описание уже со всеми этими данными.
    /// </summary>
    public interface IComponentGroup
    {
        /// <summary>
        /// A group gathers several component types so that they can be handled together, for
        /// example to build one item description from all of them.
        /// </summary>
        Type[] GetGroupTypes();
        void SetComponents(List<ItemComponent> components);
        List<ItemComponent> GetComponents();
    }
}
