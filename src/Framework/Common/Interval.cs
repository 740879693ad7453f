/*
 * Gives a range of any T value equality: two intervals are equal, and hash alike, when both Start
 * and End match under the default equality comparer.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.Framework.Common
{
    /// <summary>A range from Start to End; equal to any interval with the same ends.</summary>
    public sealed class Interval<T> : IEquatable<Interval<T>>
    {
        public Interval(T start, T end)
        {
            Start = start;
            End = end;
        }

        public T Start { get; }
        public T End { get; }

        public bool Equals(Interval<T> other)
        {
            return other != null && EqualityComparer<T>.Default.Equals(Start, other.Start) && EqualityComparer<T>.Default.Equals(End, other.End);
        }

        public override bool Equals(object obj) { return Equals(obj as Interval<T>); }

        public override int GetHashCode()
        {
            // Start's hash is multiplied by 397 before the XOR, so swapping the two ends usually
            // changes the hash. A null end hashes to 0.
            return EqualityComparer<T>.Default.GetHashCode(Start) * 397 ^ EqualityComparer<T>.Default.GetHashCode(End);
        }
    }
}
