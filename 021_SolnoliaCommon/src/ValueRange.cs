using System;
using System.Collections.Generic;
using System.Linq;

namespace Solnolia.Common
{
    /// <summary>Represents an integer value range with inclusive lower and upperlimit.</summary>
    public class ValueRange
    {
        private readonly int _min;
        private readonly int _max;

        /// <summary>Initializes a new instance of the <see cref="ValueRange"/> class.</summary>
        /// <param name="min">Lowerlimit for the value range.</param>
        /// <param name="max">Upperlimit for the value range.</param>
        public ValueRange(int min, int max)
        {
            _min = min;
            _max = max;
        }

        /// <summary>Gets the lowerlimit.</summary>
        /// <value>Returns the lower limit.</value>
        public int Min
        {
            get { return _min; }
        }

        /// <summary>Gets the upperlimit.</summary>
        /// <value>Returns the upper limit.</value>
        public int Max
        {
            get { return _max; }
        }

        /// <summary>Gets the length of the range incl. min and max.</summary>
        /// <value>Returns the length of the value.</value>
        public int Length
        {
            // Both ends count: Min 3, Max 5 gives Length 3. Max below Min gives zero or a negative
            // length.
            get { return _max - _min + 1; }
        }

        /// <summary>Check if value is in range.</summary>
        /// <param name="value">Value to check.</param>
        /// <returns><c>true</c>: if in range; <c>false</c>: is outside.</returns>
        public bool IsInRange(int value)
        {
            return value >= _min && value <= _max;
        }

        /// <summary>Gets the range shared between two value ranges.</summary>
        /// <param name="range">Value range to compare.</param>
        /// <returns>Overlapping value range; <c>null</c> if no shares between the value ranges.</returns>
        public ValueRange Intersect(ValueRange range)
        {
            // The larger minimum and smaller maximum bound the overlap; [1,5] and [3,9] give
            // [3,5]. Touching ranges such as [1,3] and [3,6] give the single value [3,3].
            var rangeMax = Math.Max(_min, range._min);
            var rangeMin = Math.Min(_max, range._max);
            return rangeMax <= rangeMin ? new ValueRange(rangeMax, rangeMin) : null;
        }

        /// <summary>Gets the enumerable variant of this value range.</summary>
        /// <returns><c>IEnumerable&lt;int&gt;</c> variant of this value range..</returns>
        public IEnumerable<int> AsEnumerable()
        {
            // Throws when Length is negative, that is when Max is less than Min - 1.
            return Enumerable.Range(_min, Length);
        }
    }
}
