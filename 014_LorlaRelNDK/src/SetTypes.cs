/*
 * Holds a set of value-type elements as a bit array, one bit per element, where each element is
 * first mapped to an integer ordinal by a converter picked once per element type in the static
 * constructor. Bit i sits in byte i / 8 at position i % 8, least significant bit first. Add,
 * Clear, SetRange, ClearRange and the union (+), intersection (*) and difference (-) operators
 * build and return a new Set, growing the byte array when an ordinal falls past its end. The
 * enumerator walks the bits in ascending order and maps each set bit back to T with the reverse
 * converter, which the array conversion operators also use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LorlaRel.NDK;

public static partial class SetTypes
{
    [Serializable]
    public sealed partial class Set<T> : IEnumerable, IEnumerable<T> where T : struct
    {
        /// <summary>
        /// Static per closed generic type, so every Set with the same T shares one T-to-ordinal
        /// converter and one ordinal-to-T converter, both assigned in the static constructor.
        /// </summary>
        private static SetFunc<T, int> fConvertFrom;
        private static SetFunc<int, T> fConvertTo;
        /// <summary>
        /// Bit storage; every shown constructor leaves it non-null, possibly empty. Its length in
        /// bytes bounds which ordinals Get can report as members.
        /// </summary>
        private byte[] fValue;
        /// <summary>
        /// Upper limit on the bit count, checked only by the Set(int) constructor, so any growth
        /// through Add, SetRange and the like throws above it.
        /// </summary>
        public const int MaxSize = 1048576;

        public Set<T> ClearRange(T aStart, T aEnd)
        {
            return ClearRange(fConvertFrom.Invoke(aStart), fConvertFrom.Invoke(aEnd));
        }

        /// <summary>
        /// Bounds are inclusive. An inverted range returns this same instance rather than a copy;
        /// otherwise the result is a new set, grown to hold aEnd even though clearing bits adds no
        /// members.
        /// </summary>
        public Set<T> ClearRange(int aStart, int aEnd)
        {
            if (aStart > aEnd)
            {
                return this;
            }
            Set<T> result;
            int byteCount = fValue != null ? fValue.Length : 0;
            // Example: with 2 bytes (bits 0 to 15), aEnd 15 gives 15 / 8 = 1 < 2, so a plain copy
            // is enough; aEnd 16 gives 2, so a new array sized for 17 bits (3 bytes) is allocated
            // and the old bytes copied in.
            if (aEnd / 8 < byteCount)
            {
                result = new Set<T>(fValue);
            }
            else
            {
                result = new Set<T>(aEnd + 1);
                Array.Copy(fValue, result.fValue, fValue.Length);
            }
            for (int i = aStart; i <= aEnd; i++)
            {
                result.SetBit(i, false);
            }
            return result;
        }

        public Set<T> SetRange(T aStart, T aEnd)
        {
            return SetRange(fConvertFrom.Invoke(aStart), fConvertFrom.Invoke(aEnd));
        }

        /// <summary>
        /// Same inclusive, copy-then-modify pattern as ClearRange; the new set is grown so that
        /// every bit up to aEnd can be set.
        /// </summary>
        public Set<T> SetRange(int aStart, int aEnd)
        {
            if (aStart > aEnd)
            {
                return this;
            }
            Set<T> result;
            int byteCount = fValue != null ? fValue.Length : 0;
            if (aEnd / 8 < byteCount)
            {
                result = new Set<T>(fValue);
            }
            else
            {
                result = new Set<T>(aEnd + 1);
                Array.Copy(fValue, result.fValue, fValue.Length);
            }
            for (int i = aStart; i <= aEnd; i++)
            {
                result.SetBit(i, true);
            }
            return result;
        }

        public Set<T> Clear(T i)
        {
            return Clear(fConvertFrom.Invoke(i));
        }

        /// <summary>
        /// Always returns a new set and leaves this one unchanged. An ordinal past the end still
        /// grows the copy, so the result may be longer yet hold the same members.
        /// </summary>
        public Set<T> Clear(int i)
        {
            Set<T> result;
            int byteCount = fValue != null ? fValue.Length : 0;
            if (i / 8 < byteCount)
            {
                result = new Set<T>(fValue);
            }
            else
            {
                result = new Set<T>(i + 1);
                Array.Copy(fValue, result.fValue, fValue.Length);
            }
            result.SetBit(i, false);
            return result;
        }

        public Set<T> Add(T i)
        {
            return Add(fConvertFrom.Invoke(i));
        }

        /// <summary>
        /// Example: on a 1-byte set, Add(12) finds 12 / 8 = 1 is not below 1, allocates Set(13) (2
        /// bytes), copies byte 0, then sets bit 4 of byte 1.
        /// </summary>
        public Set<T> Add(int i)
        {
            Set<T> result;
            int byteCount = fValue != null ? fValue.Length : 0;
            if (i / 8 < byteCount)
            {
                result = new Set<T>(fValue);
            }
            else
            {
                result = new Set<T>(i + 1);
                Array.Copy(fValue, result.fValue, fValue.Length);
            }
            result.SetBit(i, true);
            return result;
        }

        public bool Get(T i)
        {
            return Get(fConvertFrom.Invoke(i));
        }

        /// <summary>
        /// Negative ordinals and ordinals past the stored bytes report false instead of throwing.
        /// Example: i = 10 reads byte 1 with mask 1 &lt;&lt; 2 = 0x04.
        /// </summary>
        public bool Get(int i)
        {
            int byteCount = fValue != null ? fValue.Length : 0;
            if (i < 0 || i / 8 >= byteCount)
            {
                return false;
            }
            return (fValue[i / 8] & 1 << i % 8) != 0;
        }

        /// <summary>
        /// Returns a copy of the raw bytes, so changing the result does not affect the set.
        /// </summary>
        public byte[] ToArray()
        {
            byte[] result = new byte[fValue.Length];
            Array.Copy(fValue, result, result.Length);
            return result;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return new SetEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Membership test on the element's ordinal; the set argument is dereferenced without a
        /// null check.
        /// </summary>
        public static bool op_In(T aValue, Set<T> aData)
        {
            return aData.Get(fConvertFrom.Invoke(aValue));
        }

        /// <summary>
        /// A null set becomes an empty array; otherwise the elements come out in ascending ordinal
        /// order through the enumerator.
        /// </summary>
        public static implicit operator T[](Set<T> aData)
        {
            if (object.ReferenceEquals(aData, null))
            {
                return new T[0];
            }
            List<T> items = new List<T>();
            foreach (T item in aData)
            {
                items.Add(item);
            }
            return items.ToArray();
        }

        /// <summary>
        /// The first pass finds the largest ordinal so the bit array is allocated once. Example:
        /// ordinals 3 and 10 give max 10, Set(11), 2 bytes. A null or empty array leaves max at -1,
        /// giving a zero-byte set.
        /// </summary>
        public static implicit operator Set<T>(T[] aData)
        {
            int max = -1;
            int count = aData != null ? aData.Length : 0;
            for (int i = 0; i < count; i++)
            {
                max = Math.Max(max, fConvertFrom.Invoke(aData[i]));
            }
            Set<T> result = new Set<T>(max + 1);
            for (int i = 0; i < count; i++)
            {
                result.SetBit(fConvertFrom.Invoke(aData[i]), true);
            }
            return result;
        }

        /// <summary>
        /// Intersection. Two null operands give null; a single null is treated as an empty set. The
        /// result takes the longer length, and bytes past b's end are ANDed with 0 and so cleared.
        /// </summary>
        public static Set<T> operator *(Set<T> a, Set<T> b)
        {
            if (object.ReferenceEquals(a, null) && object.ReferenceEquals(b, null))
            {
                return null;
            }
            if (object.ReferenceEquals(a, null))
            {
                a = new Set<T>();
            }
            if (object.ReferenceEquals(b, null))
            {
                b = new Set<T>();
            }
            Set<T> result = new Set<T>(new byte[Math.Max(a.fValue.Length, b.fValue.Length)]);
            for (int i = 0; i < a.fValue.Length; i++)
            {
                result.fValue[i] = a.fValue[i];
            }
            for (int i = 0; i < result.fValue.Length; i++)
            {
                result.fValue[i] = (byte)(result.fValue[i] & (i < b.fValue.Length ? b.fValue[i] : 0));
            }
            return result;
        }

        public static bool operator <=(Set<T> a, Set<T> b)
        {
            // Swaps the operands, so a <= b holds when every member of a is also in b.
            return b >= a;
        }

        /// <summary>
        /// Defined through ==, so a null operand compares equal to a set with no bits set.
        /// </summary>
        public static bool operator !=(Set<T> a, Set<T> b)
        {
            return !(a == b);
        }

        public static bool operator >=(Set<T> a, Set<T> b)
        {
            if (object.ReferenceEquals(a, null) && object.ReferenceEquals(b, null))
            {
                return true;
            }
            if (object.ReferenceEquals(a, null))
            {
                a = new Set<T>();
            }
            if (object.ReferenceEquals(b, null))
            {
                b = new Set<T>();
            }
            // True only when every member of b is also in a; bytes past a's end count as zero.
            for (int i = 0; i < b.fValue.Length; i++)
            {
                int left = b.fValue[i];
                int right = i < a.fValue.Length ? a.fValue[i] : 0;
                if ((left & right) != left)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares by members, not by array length: missing bytes count as zero, so { 0x01 }
        /// equals { 0x01, 0x00 }, and null equals any set whose bytes are all zero.
        /// </summary>
        public static bool operator ==(Set<T> a, Set<T> b)
        {
            if (object.ReferenceEquals(a, null) && object.ReferenceEquals(b, null))
            {
                return true;
            }
            if (object.ReferenceEquals(a, null))
            {
                for (int i = 0; i < b.fValue.Length; i++)
                {
                    if (b.fValue[i] != 0)
                    {
                        return false;
                    }
                }
                return true;
            }
            if (object.ReferenceEquals(b, null))
            {
                for (int i = 0; i < a.fValue.Length; i++)
                {
                    if (a.fValue[i] != 0)
                    {
                        return false;
                    }
                }
                return true;
            }
            int lengthA = a.fValue != null ? a.fValue.Length : 0;
            int lengthB = b.fValue != null ? b.fValue.Length : 0;
            int length = Math.Max(lengthA, lengthB);
            for (int i = 0; i < length; i++)
            {
                int left = i < a.fValue.Length ? a.fValue[i] : 0;
                int right = i < b.fValue.Length ? b.fValue[i] : 0;
                if (left != right)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Difference: members of a that are not in b. Null handling matches the other set
        /// operators. Bytes of a past b's end are kept as they are.
        /// </summary>
        public static Set<T> operator -(Set<T> a, Set<T> b)
        {
            if (object.ReferenceEquals(a, null) && object.ReferenceEquals(b, null))
            {
                return null;
            }
            if (object.ReferenceEquals(a, null))
            {
                a = new Set<T>();
            }
            if (object.ReferenceEquals(b, null))
            {
                b = new Set<T>();
            }
            Set<T> result = new Set<T>(new byte[Math.Max(a.fValue.Length, b.fValue.Length)]);
            for (int i = 0; i < a.fValue.Length; i++)
            {
                result.fValue[i] = a.fValue[i];
            }
            for (int i = 0; i < b.fValue.Length; i++)
            {
                result.fValue[i] = (byte)(result.fValue[i] & ~b.fValue[i]);
            }
            return result;
        }

        /// <summary>
        /// Union: ORs b into a copy of a, sized to the longer of the two arrays. Null handling
        /// matches the other set operators.
        /// </summary>
        public static Set<T> operator +(Set<T> a, Set<T> b)
        {
            if (object.ReferenceEquals(a, null) && object.ReferenceEquals(b, null))
            {
                return null;
            }
            if (object.ReferenceEquals(a, null))
            {
                a = new Set<T>();
            }
            if (object.ReferenceEquals(b, null))
            {
                b = new Set<T>();
            }
            Set<T> result = new Set<T>(new byte[Math.Max(a.fValue.Length, b.fValue.Length)]);
            for (int i = 0; i < a.fValue.Length; i++)
            {
                result.fValue[i] = a.fValue[i];
            }
            for (int i = 0; i < b.fValue.Length; i++)
            {
                result.fValue[i] = (byte)(result.fValue[i] | b.fValue[i]);
            }
            return result;
        }

        /// <summary>
        /// Goes through the implicit T[] conversion, so duplicates collapse to one bit and the set
        /// is sized to the largest ordinal.
        /// </summary>
        public static Set<T> FromData(params T[] aData)
        {
            return (Set<T>)aData;
        }

        /// <summary>
        /// Copies the given bytes, so the caller's array stays independent of the set; null gives
        /// an empty set.
        /// </summary>
        public Set(byte[] aData)
        {
            int length = aData != null ? aData.Length : 0;
            fValue = new byte[length];
            if (fValue.Length != 0)
            {
                Array.Copy(aData, fValue, aData.Length);
            }
        }

        /// <summary>
        /// aSize counts bits and is rounded up to whole bytes: 9 bits give (9 + 7) / 8 = 2 bytes.
        /// Throws when the bit count exceeds MaxSize.
        /// </summary>
        public Set(int aSize)
        {
            if (aSize > MaxSize)
            {
                throw new IndexOutOfRangeException(string.Concat(AliasResources.KeyVerifier.eRBOVaylL(382746), MaxSize));
            }
            aSize = (aSize + 7) / 8;
            fValue = new byte[aSize];
        }

        public Set() : this((byte[])null)
        {
        }

        /// <summary>
        /// Runs once per closed type T. Enum types are detected from a default instance; otherwise
        /// T's full name is matched against a few resource strings, with a general fallback. Each
        /// branch assigns both converters as a matching pair.
        /// </summary>
        static Set()
        {
            Type type = typeof(T);
            if ((object)Activator.CreateInstance<T>() is Enum)
            {
                fConvertTo = new SetFunc<int, T>(ConvertEnum);
                fConvertFrom = new SetFunc<T, int>(ConvertEnum);
                return;
            }
            string name = type.FullName;
            if (string.Equals(name, AliasResources.KeyVerifier.eRBOVaylL(382766)))
            {
                fConvertTo = new SetFunc<int, T>(ConvertKindA);
                fConvertFrom = new SetFunc<T, int>(ConvertKindA);
            }
            else if (string.Equals(name, AliasResources.KeyVerifier.eRBOVaylL(382792)))
            {
                fConvertTo = new SetFunc<int, T>(ConvertKindB);
                fConvertFrom = new SetFunc<T, int>(ConvertKindB);
            }
            else if (string.Equals(name, AliasResources.KeyVerifier.eRBOVaylL(382818)))
            {
                fConvertTo = new SetFunc<int, T>(ConvertKindC);
                fConvertFrom = new SetFunc<T, int>(ConvertKindC);
            }
            else if (string.Equals(name, AliasResources.KeyVerifier.eRBOVaylL(382846)))
            {
                fConvertTo = new SetFunc<int, T>(ConvertKindD);
                fConvertFrom = new SetFunc<T, int>(ConvertKindD);
            }
            else
            {
                fConvertTo = new SetFunc<int, T>(ConvertOther);
                fConvertFrom = new SetFunc<T, int>(ConvertOther);
            }
        }

        /// <summary>
        /// Each shown converter turns the element into its ordinal through Convert.ToInt32 on the
        /// boxed value.
        /// </summary>
        private static int ConvertEnum(T val)
        {
            return Convert.ToInt32((object)val);
        }

        private static int ConvertOther(T val)
        {
            return Convert.ToInt32((object)val);
        }

        private static int ConvertKindD(T val)
        {
            return Convert.ToInt32((object)val);
        }

        private static int ConvertKindC(T val)
        {
            return Convert.ToInt32((object)val);
        }

        private static int ConvertKindB(T val)
        {
            return Convert.ToInt32((object)val);
        }

        private static int ConvertKindA(T val)
        {
            return Convert.ToInt32((object)val);
        }

        private void SetBitRange(int aStart, int aEnd, bool aValue)
        {
            for (int i = aStart; i <= aEnd; i++)
            {
                SetBit(i, aValue);
            }
        }

        /// <summary>
        /// Silently ignores indexes outside the stored bytes, so callers grow the array first, as
        /// Add and SetRange do.
        /// </summary>
        private void SetBit(int aIndex, bool aValue = true)
        {
            int byteCount = fValue != null ? fValue.Length : 0;
            if (aIndex < 0 || aIndex / 8 >= byteCount)
            {
                return;
            }
            if (aValue)
            {
                fValue[aIndex / 8] = (byte)(fValue[aIndex / 8] | 1 << aIndex % 8);
            }
            else
            {
                fValue[aIndex / 8] = (byte)(fValue[aIndex / 8] & ~(1 << aIndex % 8));
            }
        }

        /// <summary>
        /// Walks the owner's bits by ordinal, skipping unset ones, and yields each set ordinal
        /// converted back to T.
        /// </summary>
        private sealed class SetEnumerator : IEnumerator, IEnumerator<T>
        {
            private int fIndex;
            private Set<T> fOwner;

            public SetEnumerator(Set<T> aValue)
            {
                fOwner = aValue;
                Reset();
            }

            public void Dispose()
            {
            }

            /// <summary>
            /// The bound is checked before incrementing, and Get reports false past the end, which
            /// ends the scan. Example: bytes { 0x05 } yield ordinals 0 and 2, then ordinals 3 to 8
            /// are tested and the next call returns false.
            /// </summary>
            public bool MoveNext()
            {
                while (true)
                {
                    byte[] data = fOwner?.fValue;
                    int byteCount = data != null ? data.Length : 0;
                    if (fIndex >= byteCount * 8)
                    {
                        return false;
                    }
                    fIndex++;
                    if (fOwner.Get(fIndex))
                    {
                        return true;
                    }
                }
            }

            /// <summary>
            /// Starts one below ordinal 0 so the first MoveNext tests ordinal 0.
            /// </summary>
            public void Reset()
            {
                fIndex = -1;
            }

            /// <summary>
            /// Only meaningful after MoveNext has returned true; before that, fIndex is -1.
            /// </summary>
            public T Current
            {
                get
                {
                    return fConvertTo.Invoke(fIndex);
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    return Current;
                }
            }
        }
    }
}
