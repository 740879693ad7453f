using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Framework.Common
{
    public static class CollectionExtensions
    {
        public static bool IsNullOrWhiteSpace(this string value) => string.IsNullOrWhiteSpace(value);

        /// <summary>Replaces the collection's contents with the given items.</summary>
        public static void Set<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            var newItems = items.ToList();
            collection.Clear();
            foreach (var item in newItems)
                collection.Add(item);
        }

        /// <summary>The index of the first item that matches, -1 when none does.</summary>
        public static int IndexOf<T>(this IList<T> list, Func<T, bool> predicate)
        {
            for (var i = 0; i < list.Count; i++)
                if (predicate(list[i]))
                    return i;
            return -1;
        }

        public static HashSet<TResult> ToHashSet<T, TResult>(this IEnumerable<T> source, Func<T, TResult> selector)
        {
            return new HashSet<TResult>(source.Select(selector));
        }
    }

    /// <summary>A value shown under a name, e.g. in a list box.</summary>
    public class NamedValue
    {
        public NamedValue(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public object Value { get; }

        public override string ToString() => Name;
    }

    /// <summary>The application's main window, the owner of dialogs that have no other.</summary>
    public static class MainFormInstance
    {
        public static System.Windows.Forms.Form MainForm { get; set; }
    }
}
