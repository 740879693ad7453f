using System.Linq;

namespace Brarovo.Common.Extensions
{
    public static class ValueExtensions
    {
        public static bool In<T>(this T value, params T[] values) => values.Contains(value);

        /// <summary>The value, or the type's default when there is none.</summary>
        public static T GetValueOrFakeDefault<T>(this T? value) where T : struct => value.GetValueOrDefault();
    }
}
