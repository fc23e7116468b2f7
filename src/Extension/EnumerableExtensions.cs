using System;
using System.Collections.Generic;
using System.Text;
using GarriNix.General;

namespace GarriNix.Extension
    {
        public static class EnumerableExtensions
        {
            /// <summary>
            /// Приводит список к тексту.
            /// </summary>
            /// <typeparam name="T">Тип объекта.</typeparam>
            /// <param name="source">Список с данными.</param>
            /// <param name="header">Заголовок списка. Может быть пустым. </param>
            /// <param name="renderer">Данный метод приводит объект к строковом представлению.</param>
            /// <returns>Строка с данными.</returns>
            public static string ToText<T>(this IEnumerable<T> source, string header = null, Func<T, string> renderer = null)
            {
                // Counts only non-null items, so null rows print as "null" without a number and
                // are left out of the row count.
                var iterator = 0;
                var builder = new StringBuilder();
                // A default renderer calling ToString() is used when none is given; nulls never
                // reach it.
                if (renderer == null)
                    renderer = @object => @object.ToString();
                // A null source gives the header with "[rows: 0]", or an empty string when there
                // is no header.
                return (source == null
                    ? (header != null
                            ? $"{header} [rows: {iterator}]\n{builder}"
                            : builder.ToString())
                        .TrimEnd(Environment.NewLine.ToCharArray())
                    : ((Func<string>)(() =>
                    {
                        foreach (var @object in source)
                            builder.AppendLine(@object == null
                                ? "null"
                                : $"{++iterator}: {renderer(@object)}");
                        // Trailing newline characters are trimmed so the last row ends without a
                        // line break. For items a and b with header "H": "H [rows: 2]\n1: a\n2:
                        // b".
                        return (header != null ? $"{header} [rows: {iterator}]\n{builder}" : builder.ToString()).TrimEnd(Environment.NewLine.ToCharArray());
                    }))());
            }

            /// <summary>
            /// Пытается конвертировать перечисление пар в список КЛЮЧ-ЗНАЧЕНИЕ. (ListDictionary)
            /// Полезен для речитывания одного и того же дубликата таблицы.
            /// </summary>
            /// <typeparam name="TKey"> Тип ключа. </typeparam>
            /// <typeparam name="TValue"> Тип значения. </typeparam>
            /// <param name="source"> Перечисление пар. </param>
            /// <returns> Таблица ключ-значение листа. </returns>
            public static ListDictionary<TKey,TValue> TryToListDictionary<TKey, TValue>(this IEnumerable<IPair<TKey, TValue>> source)
            {
                // The conversion is done by the ListDictionary constructor.
                return new ListDictionary<TKey, TValue>(source);
            }

            public static bool CheckIfListIsNullOrEmpty<T>(this ListContainer<T> source) where T : class
            {
                return source?.itemList == null || source.itemList.Count == 0;
            }
        }
    }
