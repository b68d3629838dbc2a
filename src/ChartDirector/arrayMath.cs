/*
 * Holds a numeric series and changes it in place through chainable methods; each transforming
 * method returns the same object, and result() hands back the stored array. The value 1.7E+308
 * marks a missing point, and IsMissing also treats NaN as missing; arithmetic spreads the marker,
 * window functions step over it, and the statistics skip it. Element-wise work goes through
 * ApplyBinary with small operation structs. Sliding-window work goes through ApplyWindow with
 * window structs that keep running totals between Push and Evaluate. Tick selection buckets time
 * values by hour, day, week, month or year, while aggregation, percentiles and LOWESS smoothing
 * share range helpers, a quickselect and a heap-based partial sort.
 */
namespace ChartDirector
{
    using Internal;
    using System;

    /// <summary>
    /// Exposed to COM. The numbered names (add2, insert2, lowess2 and so on) forward to ordinary
    /// overloads. The statistic methods read the series without changing it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class ArrayMath
    {
        /// <summary>
        /// The working series. It is replaced by trim and insert, is changed element by element by
        /// the other transforms, and is returned itself, not as a copy, by result().
        /// </summary>
        private double[] data;

        /// <summary>
        /// The check is an exact equality on the marker, so a value that is merely close to
        /// 1.7E+308 counts as real data. Several public methods compare against 1.7E+308 directly
        /// instead of calling this, and so they do not treat NaN as missing.
        /// </summary>
        private static bool IsMissing(double value)
        {
            return (value == 1.7E+308) || double.IsNaN(value);
        }

        private static double Square(double value)
        {
            return value * value;
        }

        private static double Cube(double value)
        {
            return value * value * value;
        }

        /// <summary>
        /// Computes one LOWESS estimate at xValue from the points starting at left. The weights
        /// array is scratch space; ComputeLowess passes its residuals buffer here. The result is a
        /// weighted local linear fit. The sentinel 1.7E+308 is returned when no point gets a
        /// positive weight, and the caller then falls back to the raw y value.
        /// </summary>
        private static double LowessFitPoint(double[] xs, double[] ys, double[] robustWeights, int count, int left, int right, double xValue, double[] weights)
        {
            // The bandwidth h is the larger distance from xValue to either end of the window. For
            // example, with window x values 2..6 and xValue 3, h = max(1, 3) = 3.
            double range = Math.Max(xValue - xs[left], xs[right] - xValue);
            // Points farther than 0.999h get no weight, and points within 0.001h get full weight.
            // This avoids evaluating the tricube formula at its ends.
            double upper = 0.999 * range;
            double lower = 0.001 * range;
            double total = 0.0;
            int i = left;
            // The scan runs from left toward the end of the array, not only up to right. It stops
            // at the first point to the right of xValue that lies outside the bandwidth. Points on
            // the left that lie outside it get zero weight and the scan goes on.
            for (; i < count; i++)
            {
                weights[i] = 0.0;
                double distance = Math.Abs(xs[i] - xValue);
                if (distance <= upper)
                {
                    if (distance <= lower)
                    {
                        weights[i] = 1.0;
                    }
                    else
                    {
                        // Tricube weight (1 - (d/h)^3)^3. With d = 1.5 and h = 3 this is (1 -
                        // 0.125)^3, about 0.67.
                        weights[i] = Cube(1.0 - Cube(distance / range));
                    }
                    if (robustWeights != null)
                    {
                        // From the second pass onward, the bisquare robustness weights from
                        // ComputeLowess scale down points with large residuals.
                        weights[i] *= robustWeights[i];
                    }
                    total += weights[i];
                }
                else if (xs[i] > xValue)
                {
                    // This relies on xs being in ascending order: once a point lies beyond the
                    // band on the right, every later point does too.
                    break;
                }
            }
            // If every weight is zero (for example, if every robustness weight in the band is
            // zero), there is nothing to average, so the sentinel is returned.
            if (total <= 0.0)
            {
                return 1.7E+308;
            }
            // The effective right edge becomes the last scanned index. It can lie past the right
            // passed in when several x values tie at the window edge.
            right = i - 1;
            // Normalising makes the weights sum to 1, so the later sums are weighted means.
            for (i = left; i <= right; i++)
            {
                weights[i] /= total;
            }
            if (range > 0.0)
            {
                double mean = 0.0;
                for (i = left; i <= right; i++)
                {
                    mean += weights[i] * xs[i];
                }
                double variance = 0.0;
                for (i = left; i <= right; i++)
                {
                    variance += weights[i] * Square(xs[i] - mean);
                }
                // The linear correction is applied only when the weighted spread of x is more than
                // 0.001 of the full x range. Otherwise the division by variance below would blow
                // up, and the estimate stays a plain weighted mean.
                if (Math.Sqrt(variance) > 0.001 * (xs[count - 1] - xs[0]))
                {
                    // Multiplying each weight by 1 + slope*(x_i - mean) turns the weighted mean
                    // into the value at xValue of a weighted least-squares line. When xValue
                    // equals the mean, the factor is 1 and nothing changes.
                    double slope = (xValue - mean) / variance;
                    for (i = left; i <= right; i++)
                    {
                        weights[i] *= (slope * (xs[i] - mean)) + 1.0;
                    }
                }
            }
            double result = 0.0;
            for (i = left; i <= right; i++)
            {
                result += weights[i] * ys[i];
            }
            return result;
        }

        /// <summary>
        /// Runs LOWESS over count points whose xs are ascending. Pass 0 is unweighted. Each further
        /// pass (up to iterations) reweights points by their residuals from the previous pass.
        /// Fitted values go to fitted; robustWeights and residuals must each hold at least count
        /// entries and are overwritten.
        /// </summary>
        private static void ComputeLowess(double[] xs, double[] ys, int count, double smoothness, int iterations, double delta, double[] fitted, double[] robustWeights, double[] residuals)
        {
            // Zero points leave fitted untouched, and one point is copied through unchanged.
            if (count < 2)
            {
                if (count > 0)
                {
                    fitted[0] = ys[0];
                }
                return;
            }
            // The window holds span neighbours and is never fewer than 2. For example, count 10
            // with smoothness 0.25 gives floor(2.5000001) = 2, and smoothness 1 gives 10. The
            // 1E-07 guards against a product such as 0.3*10 landing just below an integer.
            int span = Math.Max(2, Math.Min(count, (int)((smoothness * count) + 1E-07)));
            for (int iteration = 0; iteration <= iterations; iteration++)
            {
                int left = 0;
                int right = span - 1;
                int last = -1;
                int current = 0;
                while (last < count - 1)
                {
                    // The window slides right while the far-left point is farther from the current
                    // x than the next point beyond the right edge. This keeps the span nearest
                    // neighbours of xs[current].
                    while ((right < count - 1) && ((xs[current] - xs[left]) > (xs[right + 1] - xs[current])))
                    {
                        left++;
                        right++;
                    }
                    // Passing null on pass 0 makes LowessFitPoint skip robustness weights. The
                    // residuals buffer is only scratch here, because its contents are rewritten
                    // after the pass.
                    fitted[current] = LowessFitPoint(xs, ys, (iteration <= 0) ? null : robustWeights, count, left, right, xs[current], residuals);
                    if (fitted[current] == 1.7E+308)
                    {
                        fitted[current] = ys[current];
                    }
                    // Points skipped between two fitted points are filled by linear interpolation
                    // in x. For example, if last is at x = 2 with fit 10 and current is at x = 5
                    // with fit 16, then x = 3 gets 12 and x = 4 gets 14.
                    if (last < current - 1)
                    {
                        double gap = xs[current] - xs[last];
                        for (int k = last + 1; k < current; k++)
                        {
                            double alpha = (xs[k] - xs[last]) / gap;
                            fitted[k] = (alpha * fitted[current]) + ((1.0 - alpha) * fitted[last]);
                        }
                    }
                    last = current;
                    // Points within delta of the last fitted x are skipped and later interpolated.
                    // Because lowess passes delta 0, only points with exactly the same x are
                    // affected, and those copy the fit of the earlier point.
                    double cutoff = xs[last] + delta;
                    for (current = last + 1; current < count; current++)
                    {
                        if (xs[current] > cutoff)
                        {
                            break;
                        }
                        if (xs[current] == xs[last])
                        {
                            fitted[current] = fitted[last];
                            last = current;
                        }
                    }
                    // Steps back one so the last point inside the delta band is fitted next, but
                    // always moves forward at least one index. With delta 0 this lands on the
                    // first point with a larger x.
                    current = Math.Max(last + 1, current - 1);
                }
                // The final pass returns here, so the reweighting below runs only between passes.
                if (iteration >= iterations)
                {
                    return;
                }
                for (int k = 0; k < count; k++)
                {
                    double residual = Math.Abs(ys[k] - fitted[k]);
                    residuals[k] = residual;
                    robustWeights[k] = residual;
                }
                // This puts the smallest count/2+1 absolute residuals, in order, at the front of
                // robustWeights. The two indices read next are then the middle pair of the sorted
                // residuals.
                PartialSort(robustWeights, 0, (count / 2) + 1, count);
                // The scale is 3 times the sum of the two middle residuals, which is six times the
                // median absolute residual. For example, for count 5 with sorted residuals
                // 1,2,4,7,9 both indices are 2, so scale = 3*(4+4) = 24.
                double scale = 3.0 * (robustWeights[count / 2] + robustWeights[count - (count / 2) - 1]);
                double upper = 0.999 * scale;
                double lower = 0.001 * scale;
                // Bisquare weights: 1 for tiny residuals, (1 - (r/scale)^2)^2 in between, and 0
                // beyond 0.999 of the scale. With scale 24, a residual of 12 gets (1 - 0.25)^2 =
                // 0.5625.
                for (int k = 0; k < count; k++)
                {
                    double residual = residuals[k];
                    if (residual <= lower)
                    {
                        robustWeights[k] = 1.0;
                    }
                    else if (residual <= upper)
                    {
                        robustWeights[k] = Square(1.0 - Square(residual / scale));
                    }
                    else
                    {
                        robustWeights[k] = 0.0;
                    }
                }
            }
        }

        /// <summary>
        /// Heap-based partial sort. It leaves the smallest (middle - first) values of [first, last)
        /// in ascending order in [first, middle); the rest of the range is in no set order. It
        /// works by keeping a max-heap of the smallest values seen so far and swapping in any later
        /// value below the heap top.
        /// </summary>
        private static void PartialSort(double[] values, int first, int middle, int last)
        {
            MakeHeap(values, first, middle);
            for (int i = middle; i < last; i++)
            {
                if (values[i] < values[first])
                {
                    double temp = values[i];
                    values[i] = values[first];
                    values[first] = temp;
                    SiftDown(values, first, first, middle);
                }
            }
            SortHeap(values, first, middle);
        }

        /// <summary>
        /// Restores the max-heap over [first, last) after values[hole] has been replaced. The hole
        /// first sinks to a leaf, always following the larger child. The saved value then rises
        /// until its parent is not smaller. The search stops at the original hole, so entries above
        /// it are never touched.
        /// </summary>
        private static void SiftDown(double[] values, int first, int hole, int last)
        {
            double value = values[hole];
            int length = last - first;
            int holeIndex = hole - first;
            // child starts at the right child (2i+2). When the right child is smaller, the step to
            // the left child (2i+1) is taken instead.
            int child = (2 * holeIndex) + 2;
            while (child < length)
            {
                if (values[first + child] < values[first + (child - 1)])
                {
                    child--;
                }
                values[first + holeIndex] = values[first + child];
                holeIndex = child;
                child = (2 * child) + 2;
            }
            // When child equals the heap length, only a left child exists, so the hole moves into
            // it.
            if (child == length)
            {
                values[first + holeIndex] = values[first + (child - 1)];
                holeIndex = child - 1;
            }
            // Sift-up phase: it moves parents down while they are smaller than the saved value,
            // then stores the value in the final hole.
            int parent = (holeIndex - 1) / 2;
            int top = hole - first;
            while ((holeIndex != top) && (values[first + parent] < value))
            {
                values[first + holeIndex] = values[first + parent];
                holeIndex = parent;
                parent = (holeIndex - 1) / 2;
            }
            values[first + holeIndex] = value;
        }

        /// <summary>
        /// Builds a max-heap over [first, last) by sifting down every parent, from the last one
        /// back to the root. Ranges shorter than 2 are already heaps.
        /// </summary>
        private static void MakeHeap(double[] values, int first, int last)
        {
            if ((last - first) < 2)
            {
                return;
            }
            // For a length of 5 the last parent is index 1. The do-while sifts 1 and then 0, and
            // stops after the post-decrement test sees 0.
            int parent = (last - first - 2) / 2;
            do
            {
                SiftDown(values, first, first + parent, last);
            }
            while (parent-- != 0);
        }

        /// <summary>
        /// Repeatedly swaps the heap maximum to the shrinking end and re-sifts the root, leaving
        /// [first, last) in ascending order.
        /// </summary>
        private static void SortHeap(double[] values, int first, int last)
        {
            while ((last - first) > 1)
            {
                last--;
                double temp = values[last];
                values[last] = values[first];
                values[first] = temp;
                SiftDown(values, first, first, last);
            }
        }

        /// <summary>
        /// Combines each element with the matching element of b in place. Only the first
        /// min(lengths) entries are processed, and any longer tail of the series stays as it was.
        /// If either side is missing, the result is the 1.7E+308 marker, so the operation never
        /// sees a missing value. A null b leaves the series unchanged.
        /// </summary>
        private ArrayMath ApplyBinary(double[] b, IBinaryOperation operation)
        {
            if (b == null)
            {
                return this;
            }
            int count = Math.Min(this.data.Length, b.Length);
            for (int i = 0; i < count; i++)
            {
                if (IsMissing(this.data[i]) || IsMissing(b[i]))
                {
                    this.data[i] = 1.7E+308;
                }
                else
                {
                    this.data[i] = operation.Apply(this.data[i], b[i]);
                }
            }
            return this;
        }

        /// <summary>
        /// Scalar form. A missing scalar turns every element into the marker; otherwise each
        /// element is combined with b unless it is missing itself.
        /// </summary>
        private ArrayMath ApplyBinary(double b, IBinaryOperation operation)
        {
            for (int i = 0; i < this.data.Length; i++)
            {
                if (IsMissing(this.data[i]) || IsMissing(b))
                {
                    this.data[i] = 1.7E+308;
                }
                else
                {
                    this.data[i] = operation.Apply(this.data[i], b);
                }
            }
            return this;
        }

        /// <summary>
        /// Replaces each non-missing value with a function of the last interval non-missing values.
        /// The first interval-1 of them become missing, and existing 1.7E+308 entries are skipped
        /// and not counted. For an interval of 1 or less, the series is returned unchanged. The
        /// struct behind function is boxed when passed as the interface, so totals it keeps from
        /// Push persist across the loop.
        /// </summary>
        private ArrayMath ApplyWindow(int interval, IWindowFunction function)
        {
            if (interval > 1)
            {
                int count = 0;
                double[] window = new double[interval];
                for (int i = 0; i < this.data.Length; i++)
                {
                    if (this.data[i] != 1.7E+308)
                    {
                        function.Push(this.data[i]);
                        // window is a ring buffer indexed by how many valid values have been seen,
                        // so the newest value overwrites the oldest.
                        window[count % interval] = this.data[i];
                        count++;
                        if (count >= interval)
                        {
                            // After count is incremented, count % interval is the slot of the
                            // oldest value in the buffer. For example, with interval 3 and values
                            // a, b, c, count is 3 and slot 0 holds a. Push must come before
                            // Evaluate so the running totals include the newest value.
                            this.data[i] = function.Evaluate(window, count % interval);
                        }
                        else
                        {
                            this.data[i] = 1.7E+308;
                        }
                    }
                }
            }
            return this;
        }

        /// <summary>
        /// Marks the values that start a new time bucket. Values in the same bucket as the previous
        /// valid value become 1.7E+308. Among the bucket starts, every majorTickStep-th one is left
        /// as is and the others become -1.7E+308. Entries already equal to either marker are
        /// skipped and do not update lastBucket.
        /// </summary>
        private ArrayMath SelectStartOfPeriod(int majorTickStep, double initialMargin, IBucketKey key)
        {
            long lastBucket = -1L;
            int counter = majorTickStep;
            for (int i = 0; i < this.data.Length; i++)
            {
                if ((this.data[i] != 1.7E+308) && (this.data[i] != -1.7E+308))
                {
                    long bucket = key.ToBucket((long)NumericUtil.RoundHalfUp(this.data[i]));
                    if (lastBucket == -1L)
                    {
                        // Seeds the previous bucket from the first valid value minus
                        // initialMargin, less 1. For example, with hour buckets and margin 300,
                        // the value 3700 seeds bucket 0 (3399/3600), so it differs from its own
                        // bucket 1 and counts as a start. The value 4000 seeds bucket 1
                        // (3699/3600) and is dropped.
                        lastBucket = key.ToBucket((long)NumericUtil.RoundHalfUp(this.data[i] - initialMargin) - 1L);
                    }
                    if (lastBucket == bucket)
                    {
                        this.data[i] = 1.7E+308;
                    }
                    else
                    {
                        // counter starts at majorTickStep, so the first bucket change is always
                        // kept. With majorTickStep 2, the changes go kept, -1.7E+308, kept, and so
                        // on.
                        counter++;
                        if (counter >= majorTickStep)
                        {
                            counter = 0;
                        }
                        else
                        {
                            this.data[i] = -1.7E+308;
                        }
                    }
                    lastBucket = bucket;
                }
            }
            return this;
        }

        /// <summary>
        /// A null input gives an empty series. Otherwise the array is cloned, so in-place
        /// operations never touch the caller's array, and the copy passes through ReplaceNaN with
        /// the missing marker.
        /// </summary>
        public ArrayMath(double[] a)
        {
            if (a == null)
            {
                data = new double[0];
            }
            else
            {
                data = NumericUtil.ReplaceNaN((double[])a.Clone(), 1.7E+308);
            }
        }

        /// <summary>
        /// The DateTime values pass through Chart.CTime, and the resulting numbers become the
        /// series.
        /// </summary>
        public ArrayMath(DateTime[] a)
            : this(Chart.CTime(a))
        {
        }

        public virtual ArrayMath add(double[] b)
        {
            return ApplyBinary(b, new AddOperation());
        }

        public virtual ArrayMath add(double b)
        {
            return ApplyBinary(b, new AddOperation());
        }

        public virtual ArrayMath add2(double b)
        {
            return add(b);
        }

        public virtual ArrayMath sub(double[] b)
        {
            return ApplyBinary(b, new SubtractOperation());
        }

        public virtual ArrayMath sub(double b)
        {
            return ApplyBinary(b, new SubtractOperation());
        }

        public virtual ArrayMath sub2(double b)
        {
            return sub(b);
        }

        public virtual ArrayMath mul(double[] b)
        {
            return ApplyBinary(b, new MultiplyOperation());
        }

        public virtual ArrayMath mul(double b)
        {
            return ApplyBinary(b, new MultiplyOperation());
        }

        public virtual ArrayMath mul2(double b)
        {
            return mul(b);
        }

        public virtual ArrayMath div(double[] b)
        {
            return ApplyBinary(b, new DivideOperation());
        }

        public virtual ArrayMath div(double b)
        {
            return ApplyBinary(b, new DivideOperation());
        }

        public virtual ArrayMath div2(double b)
        {
            return div(b);
        }

        /// <summary>
        /// A zero divisor gives zeroByZeroValue when the dividend is also zero, and the missing
        /// marker otherwise. For example, 0/0 gives zeroByZeroValue and 5/0 gives 1.7E+308.
        /// zeroByZeroValue first passes through NanToDefault with the marker as default.
        /// </summary>
        public virtual ArrayMath financeDiv(double[] b, double zeroByZeroValue)
        {
            zeroByZeroValue = NumericUtil.NanToDefault(zeroByZeroValue, 1.7E+308);
            return this.ApplyBinary(b, new ZeroByZeroDivideOperation(zeroByZeroValue));
        }

        /// <summary>
        /// Moves each valid value offset valid positions later by using ApplyWindow with
        /// CurrentValue, which returns the oldest slot of an (offset+1)-wide window. The first
        /// min(offset, length) entries are then overwritten with fillValue. For example, shift(1)
        /// on 4,5,6 gives fill,4,5. An offset of 0 leaves the series unchanged.
        /// </summary>
        public virtual ArrayMath shift(int offset, double fillValue)
        {
            fillValue = NumericUtil.NanToDefault(fillValue, 1.7E+308);
            ApplyWindow(offset + 1, new CurrentValue());
            NumericUtil.FillRangeDouble(this.data, 0, Math.Min(offset, this.data.Length), fillValue);
            return this;
        }

        public virtual ArrayMath shift(int offset)
        {
            return shift(offset, 1.7E+308);
        }

        public virtual ArrayMath shift()
        {
            return shift(1, 1.7E+308);
        }

        /// <summary>
        /// Each value becomes the newest minus the value offset valid positions earlier. For
        /// example, delta(1) on 5,8,12 gives missing,3,4.
        /// </summary>
        public virtual ArrayMath delta(int offset)
        {
            return ApplyWindow(offset + 1, new Delta());
        }

        public virtual ArrayMath delta()
        {
            return delta(1);
        }

        /// <summary>
        /// Each value becomes the newest divided by the value offset valid positions earlier; see
        /// Rate for the zero-divisor cases. For example, rate(1) on 4,6 gives missing,1.5.
        /// </summary>
        public virtual ArrayMath rate(int offset)
        {
            return ApplyWindow(offset + 1, new Rate());
        }

        public virtual ArrayMath rate()
        {
            return rate(1);
        }

        /// <summary>
        /// Only the exact missing marker is skipped; every other entry is replaced by its absolute
        /// value.
        /// </summary>
        public virtual ArrayMath abs()
        {
            int index = 0;
            while (index < this.data.Length)
            {
                if (this.data[index] != 1.7E+308)
                {
                    this.data[index] = Math.Abs(this.data[index]);
                }
                index++;
            }
            return this;
        }

        /// <summary>
        /// Running total of the valid values. Missing entries stay missing and do not reset the
        /// total. For example, 1,missing,2,3 gives 1,missing,3,6.
        /// </summary>
        public virtual ArrayMath acc()
        {
            double total = 0.0;
            int index = 0;
            while (index < this.data.Length)
            {
                if (this.data[index] != 1.7E+308)
                {
                    total = total + this.data[index];
                    this.data[index] = total;
                }
                index++;
            }
            return this;
        }

        /// <summary>
        /// Keeps each element where the matching b element is greater than zero and puts fillValue
        /// elsewhere. A null or empty b tests the series against itself. The other select*Z methods
        /// follow the same pattern with their own conditions. For example, selectGTZ on -2,3,0
        /// gives 0,3,0.
        /// </summary>
        public virtual ArrayMath selectGTZ(double[] b, double fillValue)
        {
            fillValue = NumericUtil.NanToDefault(fillValue, 1.7E+308);
            // Reusing this.data as b is safe in ApplyBinary because each index reads both sides
            // before it writes.
            if ((b == null) || (b.Length == 0))
            {
                b = this.data;
            }
            return this.ApplyBinary(b, new PositiveSelector(fillValue));
        }

        public virtual ArrayMath selectGTZ(double[] b)
        {
            return selectGTZ(b, 0.0);
        }

        public virtual ArrayMath selectGTZ()
        {
            return selectGTZ(null, 0.0);
        }

        public virtual ArrayMath selectGEZ(double[] b, double fillValue)
        {
            fillValue = NumericUtil.NanToDefault(fillValue, 1.7E+308);
            if ((b == null) || (b.Length == 0))
            {
                b = this.data;
            }
            return this.ApplyBinary(b, new NonNegativeSelector(fillValue));
        }

        public virtual ArrayMath selectGEZ(double[] b)
        {
            return selectGEZ(b, 0.0);
        }

        public virtual ArrayMath selectGEZ()
        {
            return selectGEZ(null, 0.0);
        }

        public virtual ArrayMath selectLTZ(double[] b, double fillValue)
        {
            fillValue = NumericUtil.NanToDefault(fillValue, 1.7E+308);
            if ((b == null) || (b.Length == 0))
            {
                b = this.data;
            }
            return this.ApplyBinary(b, new NegativeSelector(fillValue));
        }

        public virtual ArrayMath selectLTZ(double[] b)
        {
            return selectLTZ(b, 0.0);
        }

        public virtual ArrayMath selectLTZ()
        {
            return selectLTZ(null, 0.0);
        }

        public virtual ArrayMath selectLEZ(double[] b, double fillValue)
        {
            fillValue = NumericUtil.NanToDefault(fillValue, 1.7E+308);
            if ((b == null) || (b.Length == 0))
            {
                b = this.data;
            }
            return this.ApplyBinary(b, new NonPositiveSelector(fillValue));
        }

        public virtual ArrayMath selectLEZ(double[] b)
        {
            return selectLEZ(b, 0.0);
        }

        public virtual ArrayMath selectLEZ()
        {
            return selectLEZ(null, 0.0);
        }

        public virtual ArrayMath selectEQZ(double[] b, double fillValue)
        {
            fillValue = NumericUtil.NanToDefault(fillValue, 1.7E+308);
            if ((b == null) || (b.Length == 0))
            {
                b = this.data;
            }
            return this.ApplyBinary(b, new ZeroSelector(fillValue));
        }

        public virtual ArrayMath selectEQZ(double[] b)
        {
            return selectEQZ(b, 0.0);
        }

        public virtual ArrayMath selectEQZ()
        {
            return selectEQZ(null, 0.0);
        }

        public virtual ArrayMath selectNEZ(double[] b, double fillValue)
        {
            fillValue = NumericUtil.NanToDefault(fillValue, 1.7E+308);
            if ((b == null) || (b.Length == 0))
            {
                b = this.data;
            }
            return this.ApplyBinary(b, new NonZeroSelector(fillValue));
        }

        public virtual ArrayMath selectNEZ(double[] b)
        {
            return selectNEZ(b, 0.0);
        }

        public virtual ArrayMath selectNEZ()
        {
            return selectNEZ(null, 0.0);
        }

        public virtual ArrayMath selectStartOfHour(int majorTickStep, double initialMargin)
        {
            return SelectStartOfPeriod(majorTickStep, initialMargin, new HourKey());
        }

        /// <summary>
        /// The default initial margin is 300, in the same units as the series values; the other
        /// selectStartOf* overloads differ only in their default margins.
        /// </summary>
        public virtual ArrayMath selectStartOfHour(int majorTickStep)
        {
            return selectStartOfHour(majorTickStep, 300.0);
        }

        public virtual ArrayMath selectStartOfHour()
        {
            return selectStartOfHour(1, 300.0);
        }

        public virtual ArrayMath selectStartOfDay(int majorTickStep, double initialMargin)
        {
            return SelectStartOfPeriod(majorTickStep, initialMargin, new DayKey());
        }

        public virtual ArrayMath selectStartOfDay(int majorTickStep)
        {
            return selectStartOfDay(majorTickStep, 10800.0);
        }

        public virtual ArrayMath selectStartOfDay()
        {
            return selectStartOfDay(1, 10800.0);
        }

        public virtual ArrayMath selectStartOfWeek(int majorTickStep, double initialMargin)
        {
            return SelectStartOfPeriod(majorTickStep, initialMargin, new WeekKey());
        }

        public virtual ArrayMath selectStartOfWeek(int majorTickStep)
        {
            return selectStartOfWeek(majorTickStep, 172800.0);
        }

        public virtual ArrayMath selectStartOfWeek()
        {
            return selectStartOfWeek(1, 172800.0);
        }

        public virtual ArrayMath selectStartOfMonth(int majorTickStep, double initialMargin)
        {
            return SelectStartOfPeriod(majorTickStep, initialMargin, new MonthKey());
        }

        public virtual ArrayMath selectStartOfMonth(int majorTickStep)
        {
            return selectStartOfMonth(majorTickStep, 432000.0);
        }

        public virtual ArrayMath selectStartOfMonth()
        {
            return selectStartOfMonth(1, 432000.0);
        }

        public virtual ArrayMath selectStartOfYear(int majorTickStep, double initialMargin)
        {
            return SelectStartOfPeriod(majorTickStep, initialMargin, new YearKey());
        }

        public virtual ArrayMath selectStartOfYear(int majorTickStep)
        {
            return selectStartOfYear(majorTickStep, 5.184E+06);
        }

        public virtual ArrayMath selectStartOfYear()
        {
            return selectStartOfYear(1, 5.184E+06);
        }

        /// <summary>
        /// Marks positions by their distance from initialMargin. Distances that are a multiple of
        /// majorTickStep keep their values, other multiples of minorTickStep become -1.7E+308, and
        /// everything else becomes 1.7E+308. majorTickStep is used as an integer divisor and must
        /// not be zero.
        /// </summary>
        public virtual ArrayMath selectRegularSpacing(int majorTickStep, int minorTickStep, int initialMargin)
        {
            // With no minor step, minor equals major, so every non-major position ends up as
            // 1.7E+308.
            if (minorTickStep <= 0)
            {
                minorTickStep = majorTickStep;
            }
            for (int index = 0; index < this.data.Length; index++)
            {
                // Because the distance is absolute, the pattern runs in both directions from
                // initialMargin. For example, with margin 2 and major step 3, indexes 2 and 5 are
                // kept.
                int distance = Math.Abs(index - initialMargin);
                if ((distance % majorTickStep) != 0)
                {
                    // For example, with major step 5 and minor step 1, index 3 becomes -1.7E+308
                    // and index 5 keeps its value.
                    this.data[index] = ((distance % minorTickStep) == 0) ? -1.7E+308 : 1.7E+308;
                }
            }
            return this;
        }

        public virtual ArrayMath selectRegularSpacing(int majorTickStep, int minorTickStep)
        {
            return selectRegularSpacing(majorTickStep, minorTickStep, 0);
        }

        public virtual ArrayMath selectRegularSpacing(int majorTickStep)
        {
            return selectRegularSpacing(majorTickStep, 0, 0);
        }

        /// <summary>
        /// Keeps len entries starting at startIndex; a negative len means everything to the end.
        /// For example, on 10 entries trim(3,4) keeps indexes 3..6, trim(8) keeps 8..9, trim(12)
        /// leaves an empty series, and trim(0,-1) leaves the series unchanged.
        /// </summary>
        public virtual ArrayMath trim(int startIndex, int len)
        {
            if (startIndex <= 0)
            {
                if (len >= 0)
                {
                    // A start of zero or less counts as 0. The new length is len passed through
                    // ClampInt with the bounds 0 and the current length.
                    double[] trimmed = new double[NumericUtil.ClampInt(0, len, this.data.Length)];
                    Array.Copy(this.data, 0, trimmed, 0, trimmed.Length);
                    this.data = trimmed;
                }
            }
            else if (startIndex >= this.data.Length)
            {
                this.data = new double[0];
            }
            else
            {
                int minLength = 0;
                int requested = (len < 0) ? (this.data.Length - startIndex) : len;
                // The requested length passes through ClampInt with the bounds 0 and the number of
                // entries remaining after startIndex.
                double[] trimmed = new double[NumericUtil.ClampInt(minLength, requested, this.data.Length - startIndex)];
                Array.Copy(this.data, startIndex, trimmed, 0, trimmed.Length);
                this.data = trimmed;
            }
            return this;
        }

        public virtual ArrayMath trim(int startIndex)
        {
            return trim(startIndex, -1);
        }

        public virtual ArrayMath trim()
        {
            return trim(0, -1);
        }

        /// <summary>
        /// Splices a into the series at insertPoint. A negative or too-large insertPoint appends
        /// instead. For example, inserting 9,9 at 1 into 1,2,3 gives 1,9,9,2,3. The combined array
        /// then passes through ReplaceNaN, so inserted values are stored like constructor input.
        /// </summary>
        public virtual ArrayMath insert(double[] a, int insertPoint)
        {
            if ((a != null) && (a.Length > 0))
            {
                double[] dst = new double[this.data.Length + a.Length];
                if ((insertPoint < 0) || (insertPoint > this.data.Length))
                {
                    insertPoint = this.data.Length;
                }
                Array.Copy(this.data, 0, dst, 0, insertPoint);
                Array.Copy(a, 0, dst, insertPoint, a.Length);
                Array.Copy(this.data, insertPoint, dst, insertPoint + a.Length, this.data.Length - insertPoint);
                this.data = NumericUtil.ReplaceNaN(dst, 1.7E+308);
            }
            return this;
        }

        public virtual ArrayMath insert(double[] a)
        {
            return insert(a, -1);
        }

        /// <summary>
        /// Inserts len copies of c at insertPoint, with the same append rule. A len of zero or less
        /// leaves the series unchanged.
        /// </summary>
        public virtual ArrayMath insert(double c, int len, int insertPoint)
        {
            c = NumericUtil.NanToDefault(c, 1.7E+308);
            if (len > 0)
            {
                double[] dst = new double[this.data.Length + len];
                if ((insertPoint < 0) || (insertPoint > this.data.Length))
                {
                    insertPoint = this.data.Length;
                }
                Array.Copy(this.data, 0, dst, 0, insertPoint);
                NumericUtil.FillRangeDouble(dst, insertPoint, insertPoint + len, c);
                Array.Copy(this.data, insertPoint, dst, insertPoint + len, this.data.Length - insertPoint);
                this.data = dst;
            }
            return this;
        }

        public virtual ArrayMath insert(double c, int len)
        {
            return insert(c, len, -1);
        }

        public virtual ArrayMath insert2(double c, int len, int insertPoint)
        {
            return insert(c, len, insertPoint);
        }

        public virtual ArrayMath insert2(double c, int len)
        {
            return insert(c, len);
        }

        /// <summary>
        /// Replaces every entry exactly equal to a with b. Both arguments first pass through
        /// NanToDefault with the missing marker, so a NaN argument is compared in the same form as
        /// missing entries.
        /// </summary>
        public virtual ArrayMath replace(double a, double b)
        {
            a = NumericUtil.NanToDefault(a, 1.7E+308);
            b = NumericUtil.NanToDefault(b, 1.7E+308);
            for (int index = 0; index < this.data.Length; index++)
            {
                if (this.data[index] == a)
                {
                    this.data[index] = b;
                }
            }
            return this;
        }

        /// <summary>
        /// Simple moving average of the last interval valid values, computed from a running sum;
        /// see MovingAverage.
        /// </summary>
        public virtual ArrayMath movAvg(int interval)
        {
            return ApplyWindow(interval, new MovingAverage());
        }

        /// <summary>
        /// Exponential smoothing over valid values. The first valid value seeds the average and is
        /// left as it is. Each later value becomes value*f + (1-f)*previous. For example, with f =
        /// 0.5, the values 10,20,30 give 10,15,22.5. Missing entries stay missing and do not reset
        /// the average.
        /// </summary>
        public virtual ArrayMath expAvg(double smoothingFactor)
        {
            double previous = 1.7E+308;
            for (int i = 0; i < this.data.Length; i++)
            {
                if (this.data[i] != 1.7E+308)
                {
                    if (previous == 1.7E+308)
                    {
                        previous = this.data[i];
                    }
                    else
                    {
                        double smoothed = (this.data[i] * smoothingFactor) + ((1.0 - smoothingFactor) * previous);
                        this.data[i] = smoothed;
                        previous = smoothed;
                    }
                }
            }
            return this;
        }

        /// <summary>
        /// Moving median, computed as the 50th percentile of each window.
        /// </summary>
        public virtual ArrayMath movMed(int interval)
        {
            return movPercentile(interval, 50.0);
        }

        /// <summary>
        /// Each value becomes the given percentile of the last interval valid values, with
        /// interpolation between neighbours; see Percentile.
        /// </summary>
        public virtual ArrayMath movPercentile(int interval, double percentile)
        {
            return this.ApplyWindow(interval, new MovingPercentile(percentile));
        }

        /// <summary>
        /// Each value becomes the largest of the last interval valid values. movMin is the same
        /// with the smallest.
        /// </summary>
        public virtual ArrayMath movMax(int interval)
        {
            return ApplyWindow(interval, new MovingMax());
        }

        public virtual ArrayMath movMin(int interval)
        {
            return ApplyWindow(interval, new MovingMin());
        }

        /// <summary>
        /// Moving population standard deviation from running sums; see MovingStdDev.
        /// </summary>
        public virtual ArrayMath movStdDev(int interval)
        {
            return ApplyWindow(interval, new MovingStdDev());
        }

        /// <summary>
        /// Rolling Pearson correlation between the series and b over the last interval pairs where
        /// both values are valid. The result overwrites the series at each pair's position.
        /// Positions past the shorter array become missing, as do the first interval-1 valid pairs.
        /// </summary>
        public virtual ArrayMath movCorr(int interval, double[] b)
        {
            // Without b, the series is correlated against its own indexes 0, 1, 2 and so on, which
            // measures how closely it follows a straight line.
            if ((b == null) || (b.Length <= 0))
            {
                b = new double[this.data.Length];
                for (int i = 0; i < b.Length; i++)
                {
                    b[i] = i;
                }
            }
            int length = Math.Min(this.data.Length, b.Length);
            NumericUtil.FillRangeDouble(this.data, length, this.data.Length, 1.7E+308);
            // A window of one or less gives 1.0 at every position within the common length,
            // including missing ones.
            if (interval <= 1)
            {
                NumericUtil.FillRangeDouble(this.data, 0, length, 1.0);
            }
            else
            {
                int count = 0;
                double[] xWindow = new double[interval];
                double[] yWindow = new double[interval];
                double sumX = 0.0;
                double sumY = 0.0;
                double sumXX = 0.0;
                double sumYY = 0.0;
                double sumXY = 0.0;
                for (int j = 0; j < length; j++)
                {
                    // A missing value on either side marks the position missing without entering
                    // the window or moving it.
                    if (IsMissing(this.data[j]) || IsMissing(b[j]))
                    {
                        this.data[j] = 1.7E+308;
                    }
                    else
                    {
                        sumX += this.data[j];
                        sumY += b[j];
                        sumXX += this.data[j] * this.data[j];
                        sumYY += b[j] * b[j];
                        sumXY += b[j] * this.data[j];
                        xWindow[count % interval] = this.data[j];
                        yWindow[count % interval] = b[j];
                        if (++count >= interval)
                        {
                            // r = (nΣxy - ΣxΣy) / sqrt((nΣx² - (Σx)²)(nΣy² - (Σy)²)). For example,
                            // x = 1,2 and y = 3,5 give (26-24)/sqrt(1*4) = 1.
                            this.data[j] = ((interval * sumXY) - (sumX * sumY)) / NumericUtil.SafeSqrt(((interval * sumXX) - (sumX * sumX)) * ((interval * sumYY) - (sumY * sumY)));
                            // After the increment, this index holds the oldest pair. It is removed
                            // from the sums so that the next valid pair completes the next window.
                            int index = count % interval;
                            sumX -= xWindow[index];
                            sumY -= yWindow[index];
                            sumXX -= xWindow[index] * xWindow[index];
                            sumYY -= yWindow[index] * yWindow[index];
                            sumXY -= yWindow[index] * xWindow[index];
                        }
                    }
                }
            }
            return this;
        }

        public virtual ArrayMath movCorr(int interval)
        {
            return movCorr(interval, null);
        }

        /// <summary>
        /// Smooths against the evenly spaced x values 0, 1, 2 and so on. Series shorter than 2 are
        /// returned unchanged.
        /// </summary>
        public virtual ArrayMath lowess(double smoothness, int iteration)
        {
            if (this.data.Length >= 2)
            {
                double[] indexes = new double[this.data.Length];
                for (int i = 0; i < this.data.Length; i++)
                {
                    indexes[i] = i;
                }
                lowess(indexes, smoothness, iteration);
            }
            return this;
        }

        public virtual ArrayMath lowess(double smoothness)
        {
            return lowess(smoothness, 0);
        }

        public virtual ArrayMath lowess()
        {
            return lowess(0.25, 0);
        }

        /// <summary>
        /// LOWESS smoothing of the series, using b as the x coordinates. The window logic in
        /// ComputeLowess relies on b being ascending. Only positions where both the series and b
        /// are valid take part, and their fitted values go back in place. Every other position, and
        /// every position past b's length, becomes missing.
        /// </summary>
        public virtual ArrayMath lowess(double[] b, double smoothness, int iteration)
        {
            // A delta of 0 means every point is fitted directly; only points with equal x values
            // share a fit.
            double delta = 0.0;
            int length = (b != null) ? Math.Min(b.Length, this.data.Length) : 0;
            if (length <= 0)
            {
                NumericUtil.FillDouble(this.data, 1.7E+308);
            }
            else
            {
                double[] xs = new double[length];
                double[] values = new double[length];
                int count = 0;
                // Valid pairs are packed densely, so ComputeLowess never sees missing values.
                for (int i = 0; i < length; i++)
                {
                    if (!IsMissing(this.data[i]) && !IsMissing(b[i]))
                    {
                        xs[count] = b[i];
                        values[count] = this.data[i];
                        count++;
                    }
                }
                if (count == 0)
                {
                    NumericUtil.FillDouble(this.data, 1.7E+308);
                }
                else
                {
                    double[] fitted = new double[count];
                    double[] robustWeights = new double[count];
                    double[] residuals = new double[count];
                    // Smoothness passes through ClampDouble with the bounds 0 and 1, and the
                    // iteration count through ClampInt with the bounds 0 and 50. A smoothness of 0
                    // still gives a window of 2 points.
                    ComputeLowess(xs, values, count, NumericUtil.ClampDouble(0.0, smoothness, 1.0), NumericUtil.ClampInt(0, iteration, 50), delta, fitted, robustWeights, residuals);
                    int next = 0;
                    int j = 0;
                    // The same validity test as the packing loop is applied in the same order, so
                    // next walks fitted in step with the valid positions.
                    while (j < length)
                    {
                        if (!IsMissing(this.data[j]) && !IsMissing(b[j]))
                        {
                            this.data[j] = fitted[next++];
                        }
                        else
                        {
                            this.data[j] = 1.7E+308;
                        }
                        j++;
                    }
                    NumericUtil.FillRangeDouble(this.data, length, this.data.Length, 1.7E+308);
                }
            }
            return this;
        }

        public virtual ArrayMath lowess(double[] b, double smoothness)
        {
            return lowess(b, smoothness, 0);
        }

        public virtual ArrayMath lowess(double[] b)
        {
            return lowess(b, 0.25, 0);
        }

        public virtual ArrayMath lowess2(double[] b, double smoothness, int iteration)
        {
            return lowess(b, smoothness, iteration);
        }

        public virtual ArrayMath lowess2(double[] b, double smoothness)
        {
            return lowess(b, smoothness);
        }

        public virtual ArrayMath lowess2(double[] b)
        {
            return lowess(b);
        }

        /// <summary>
        /// Returns the stored array itself, so later calls on this object will change the array the
        /// caller holds.
        /// </summary>
        public virtual double[] result()
        {
            return this.data;
        }

        /// <summary>
        /// Largest valid value. If nothing is valid, including when the series is empty, the result
        /// is -1.7E+308.
        /// </summary>
        public virtual double max()
        {
            return MaxOfRange(this.data, 0, this.data.Length);
        }

        /// <summary>
        /// Like max() but for any array; a null array also gives -1.7E+308.
        /// </summary>
        internal static double MaxOfArray(double[] values)
        {
            double result;
            if (values != null)
            {
                result = MaxOfRange(values, 0, values.Length);
            }
            else
            {
                result = -1.7E+308;
            }
            return result;
        }

        private static double MaxOfRange(double[] values, int start, int end)
        {
            double result = -1.7E+308;
            for (int i = start; i < end; i++)
            {
                if (!IsMissing(values[i]))
                {
                    result = Math.Max(result, values[i]);
                }
            }
            return result;
        }

        /// <summary>
        /// Smallest valid value. If nothing is valid, the result is 1.7E+308, which callers cannot
        /// tell apart from the missing marker.
        /// </summary>
        public virtual double min()
        {
            return MinOfRange(this.data, 0, this.data.Length);
        }

        internal static double MinOfArray(double[] values)
        {
            double result;
            if (values != null)
            {
                result = MinOfRange(values, 0, values.Length);
            }
            else
            {
                result = 1.7E+308;
            }
            return result;
        }

        private static double MinOfRange(double[] values, int start, int end)
        {
            double result = 1.7E+308;
            for (int i = start; i < end; i++)
            {
                if (!IsMissing(values[i]))
                {
                    result = Math.Min(result, values[i]);
                }
            }
            return result;
        }

        public virtual double avg()
        {
            return AverageOfRange(this.data, 0, this.data.Length);
        }

        /// <summary>
        /// Mean of the valid values in [start, end). If none is valid, the result is 0.
        /// </summary>
        private static double AverageOfRange(double[] values, int start, int end)
        {
            double total = 0.0;
            int count = 0;
            for (int i = start; i < end; i++)
            {
                if (!IsMissing(values[i]))
                {
                    total += values[i];
                    count++;
                }
            }
            return (count == 0) ? 0.0 : (total / count);
        }

        public virtual double sum()
        {
            return SumOfRange(this.data, 0, this.data.Length);
        }

        /// <summary>
        /// Sum of the valid values in [start, end). If none is valid, the result is 0.
        /// </summary>
        private static double SumOfRange(double[] values, int start, int end)
        {
            double total = 0.0;
            for (int i = start; i < end; i++)
            {
                if (!IsMissing(values[i]))
                {
                    total += values[i];
                }
            }
            return total;
        }

        public virtual double med()
        {
            return percentile(50.0);
        }

        /// <summary>
        /// Percentile p of the valid values, with linear interpolation. The stored series is not
        /// reordered, because the work is done on a copy.
        /// </summary>
        public virtual double percentile(double p)
        {
            return PercentileOfRange(this.data, 0, this.data.Length, p);
        }

        /// <summary>
        /// An empty range gives 0. A one-element range returns its element without checking whether
        /// it is missing. Longer ranges copy their valid values into a new array before selection.
        /// </summary>
        private static double PercentileOfRange(double[] values, int start, int end, double percentile)
        {
            double result;
            if (start >= end)
            {
                result = 0.0;
            }
            else if ((start + 1) == end)
            {
                result = values[start];
            }
            else
            {
                double[] valid = new double[end - start];
                int count = 0;
                for (int i = start; i < end; i++)
                {
                    if (!IsMissing(values[i]))
                    {
                        valid[count++] = values[i];
                    }
                }
                result = Percentile(valid, count, percentile);
            }
            return result;
        }

        /// <summary>
        /// Index of the largest value not equal to the marker. The comparison is strict, so the
        /// first of equal maxima wins; for example, 3,7,7 gives 1. The result is -1 when no entry
        /// is valid. minIndex mirrors this for the smallest value.
        /// </summary>
        public virtual int maxIndex()
        {
            int result = -1;
            for (int i = 0; i < this.data.Length; i++)
            {
                if ((this.data[i] != 1.7E+308) && ((result < 0) || (this.data[result] < this.data[i])))
                {
                    result = i;
                }
            }
            return result;
        }

        public virtual int minIndex()
        {
            int result = -1;
            for (int i = 0; i < this.data.Length; i++)
            {
                if ((this.data[i] != 1.7E+308) && ((result < 0) || (this.data[result] > this.data[i])))
                {
                    result = i;
                }
            }
            return result;
        }

        /// <summary>
        /// Interpolated percentile of the first count entries of values, which is reordered in
        /// place. The percentile passes through ClampDouble with the bounds 0 and 100, and the
        /// fractional rank is (count-1)*p/100.
        /// </summary>
        private static double Percentile(double[] values, int count, double percentile)
        {
            double result;
            if (count == 0)
            {
                result = 0.0;
            }
            else if (count == 1)
            {
                result = values[0];
            }
            else
            {
                // For example, with count 5 and p 50 the rank is exactly 2, so the third smallest
                // is returned. With count 4 and p 50 the rank is 1.5, so the result is 0.5*second
                // + 0.5*third.
                double position = (count - 1) * NumericUtil.ClampDouble(0.0, percentile, 100.0) / 100.0;
                int index = (int)Math.Floor(position);
                SelectNth(values, 0, index, count);
                double lower = values[index];
                if (position == index)
                {
                    result = values[index];
                }
                else
                {
                    // Selecting index+1 restricts the search to the range that holds it, which
                    // lies at or after index. The value already read into lower therefore stays
                    // correct.
                    SelectNth(values, 0, index + 1, count);
                    result = (lower * ((1.0 - position) + index)) + (values[index + 1] * (position - index));
                }
            }
            return result;
        }

        /// <summary>
        /// Quickselect. It repeatedly partitions [first, last) and keeps the side that contains
        /// nth, until at most 3 elements remain, which are then sorted. Afterwards values[nth]
        /// holds the value that a full sort would place there.
        /// </summary>
        private static void SelectNth(double[] values, int first, int nth, int last)
        {
            while ((last - first) > 3)
            {
                int cut = Partition(values, first, last);
                if (cut <= nth)
                {
                    first = cut;
                }
                else
                {
                    last = cut;
                }
            }
            // The partition guarantees every value left of the remaining range is no greater than
            // every value inside it, and every value right of it is no smaller. Sorting this small
            // range therefore fixes nth.
            Array.Sort(values, first, last - first);
        }

        /// <summary>
        /// Hoare partition around the median of the first, middle and last values. It returns a cut
        /// such that [first, cut) holds values no greater than the pivot and [cut, last) holds
        /// values no smaller. Using the median of three places a value no smaller than the pivot
        /// and a value no greater than it inside the range, so both inner scans stop without bounds
        /// checks.
        /// </summary>
        private static int Partition(double[] values, int first, int last)
        {
            double low = values[first];
            double high = values[last - 1];
            double pivot = values[first + ((last - first) / 2)];
            // These branches pick the median of low, pivot and high. For example, low 5, middle 1,
            // high 9 gives 5, and low 9, middle 1, high 5 gives 5.
            if (pivot < low)
            {
                if (low < high)
                {
                    pivot = low;
                }
                else if (pivot < high)
                {
                    pivot = high;
                }
            }
            else if (high < low)
            {
                pivot = low;
            }
            else if (high < pivot)
            {
                pivot = high;
            }
            // Pre-decrementing lets the loop start with an increment, so every pass advances first
            // before testing.
            first--;
            while (true)
            {
                first++;
                if (!(values[first] < pivot))
                {
                    do
                    {
                        last--;
                    }
                    while (pivot < values[last]);
                    // Once the scans cross, every value before first is no greater than the pivot,
                    // so first is the cut.
                    if (first >= last)
                    {
                        return first;
                    }
                    double temp = values[first];
                    values[first] = values[last];
                    values[last] = temp;
                }
            }
        }

        public virtual double stdDev()
        {
            return StdDevOfRange(this.data, 0, this.data.Length);
        }

        /// <summary>
        /// Population standard deviation of the valid values, computed as sqrt(nΣx² - (Σx)²)/n. For
        /// example, 1,2,3 give sqrt(42-36)/3, about 0.816. If no value is valid, the result is 0.
        /// </summary>
        private static double StdDevOfRange(double[] values, int start, int end)
        {
            double total = 0.0;
            double totalSquares = 0.0;
            int count = 0;
            for (int i = start; i < end; i++)
            {
                if (!IsMissing(values[i]))
                {
                    total += values[i];
                    totalSquares += values[i] * values[i];
                    count++;
                }
            }
            return (count <= 0) ? 0.0 : (NumericUtil.SafeSqrt((count * totalSquares) - (total * total)) / count);
        }

        /// <summary>
        /// The DateTime form passes srcArray through Chart.CTime, aggregates it, and passes the
        /// result through Chart.NTime. The default param 50 matters only for method 6.
        /// </summary>
        public virtual DateTime[] aggregate(DateTime[] srcArray, int aggregateMethod)
        {
            return Chart.NTime(aggregate(Chart.CTime(srcArray), aggregateMethod, 50.0));
        }

        public virtual DateTime[] aggregate(DateTime[] srcArray, int aggregateMethod, double param)
        {
            return Chart.NTime(aggregate(Chart.CTime(srcArray), aggregateMethod, param));
        }

        public virtual double[] aggregate(double[] srcArray, int aggregateMethod)
        {
            return aggregate(srcArray, aggregateMethod, 50.0);
        }

        /// <summary>
        /// Groups srcArray by this series. Index 0 and each later index where the series is valid
        /// start a new group, and each group runs until the next start. For example, series
        /// t,M,M,t,M (M missing) with source 1,2,3,4,5 and method 0 gives 6,9. Source entries past
        /// the series length are appended unchanged after the group results.
        /// </summary>
        public virtual double[] aggregate(double[] srcArray, int aggregateMethod, double param)
        {
            // An empty series or empty source returns srcArray itself, not a copy.
            if (((this.data == null) || (this.data.Length == 0)) || ((srcArray == null) || (srcArray.Length == 0)))
            {
                return srcArray;
            }
            int length = Math.Min(this.data.Length, srcArray.Length);
            int extra = Math.Max(0, srcArray.Length - this.data.Length);
            int groups = 1;
            // The group count is 1 for index 0 plus one for each later valid position within the
            // common length.
            for (int i = 1; i < length; i++)
            {
                if (!IsMissing(this.data[i]))
                {
                    groups++;
                }
            }
            double[] result = new double[groups + extra];
            groups = 0;
            int start = 0;
            while (start < length)
            {
                int end = start + 1;
                while ((end < length) && IsMissing(this.data[end]))
                {
                    end++;
                }
                int firstValid = start;
                while ((firstValid < end) && IsMissing(srcArray[firstValid]))
                {
                    firstValid++;
                }
                // When a group has no valid source value, method 9 gives a count of 0 and every
                // other method gives the missing marker.
                if (firstValid >= end)
                {
                    if (aggregateMethod == 9)
                    {
                        result[groups++] = 0.0;
                    }
                    else
                    {
                        result[groups++] = 1.7E+308;
                    }
                }
                else
                {
                    // Method codes: 0 sum, 2 standard deviation, 3 minimum, 4 median, 5 maximum, 6
                    // percentile param, 7 first element, 8 last element, 9 count of valid values.
                    // Any other code, including 1, gives the average.
                    switch (aggregateMethod)
                    {
                        case 0:
                            result[groups++] = SumOfRange(srcArray, start, end);
                            break;

                        case 2:
                            result[groups++] = StdDevOfRange(srcArray, start, end);
                            break;

                        case 3:
                            result[groups++] = MinOfRange(srcArray, start, end);
                            break;

                        case 4:
                            result[groups++] = PercentileOfRange(srcArray, start, end, 50.0);
                            break;

                        case 5:
                            result[groups++] = MaxOfRange(srcArray, start, end);
                            break;

                        case 6:
                            result[groups++] = PercentileOfRange(srcArray, start, end, param);
                            break;

                        case 7:
                            // Takes the group's first element as it stands, even if it is missing;
                            // the value passes through NanToDefault with the marker as default.
                            // Method 8 does the same with the last element.
                            result[groups++] = NumericUtil.NanToDefault(srcArray[start], 1.7E+308);
                            break;

                        case 8:
                            result[groups++] = NumericUtil.NanToDefault(srcArray[end - 1], 1.7E+308);
                            break;

                        case 9:
                            {
                                int validCount = 0;
                                // Advancing start here is harmless, because start is reset to end
                                // after the switch.
                                while (start < end)
                                {
                                    if (!IsMissing(srcArray[start]))
                                    {
                                        validCount++;
                                    }
                                    start++;
                                }
                                result[groups++] = validCount;
                                break;
                            }

                        default:
                            result[groups++] = AverageOfRange(srcArray, start, end);
                            break;
                    }
                }
                start = end;
            }
            // The tail starts at this.data.Length because extra is non-zero only when srcArray is
            // longer than the series.
            if (extra > 0)
            {
                Array.Copy(srcArray, this.data.Length, result, groups, extra);
            }
            return result;
        }

        /// <summary>
        /// ApplyBinary calls Apply only after filtering out missing values, passing the series
        /// element as left and the matching b element or scalar as right.
        /// </summary>
        private struct AddOperation : IBinaryOperation
        {
            public double Apply(double left, double right)
            {
                return left + right;
            }
        }

        private struct SubtractOperation : IBinaryOperation
        {
            public double Apply(double left, double right)
            {
                return left - right;
            }
        }

        private struct MultiplyOperation : IBinaryOperation
        {
            public double Apply(double left, double right)
            {
                return left * right;
            }
        }

        private struct DivideOperation : IBinaryOperation
        {
            public double Apply(double left, double right)
            {
                return left / right;
            }
        }

        /// <summary>
        /// Division that maps a zero divisor to zeroByZeroValue when the dividend is also zero, and
        /// to the missing marker otherwise.
        /// </summary>
        private struct ZeroByZeroDivideOperation : IBinaryOperation
        {
            private double zeroByZeroValue;

            internal ZeroByZeroDivideOperation(double zeroByZeroValue)
            {
                this.zeroByZeroValue = zeroByZeroValue;
            }

            public double Apply(double left, double right)
            {
                // For example, 6/3 gives 2, 0/0 gives zeroByZeroValue, and 5/0 gives 1.7E+308.
                return (right == 0.0) ? ((left == 0.0) ? this.zeroByZeroValue : 1.7E+308) : (left / right);
            }
        }

        /// <summary>
        /// Keeps left when right is above zero and gives fillValue otherwise. The sibling selectors
        /// differ only in the comparison they apply to right.
        /// </summary>
        private struct PositiveSelector : IBinaryOperation
        {
            private double fillValue;

            internal PositiveSelector(double fillValue)
            {
                this.fillValue = fillValue;
            }

            public double Apply(double left, double right)
            {
                return !(right > 0.0) ? this.fillValue : left;
            }
        }

        private struct NonNegativeSelector : IBinaryOperation
        {
            private double fillValue;

            internal NonNegativeSelector(double fillValue)
            {
                this.fillValue = fillValue;
            }

            public double Apply(double left, double right)
            {
                return !(right >= 0.0) ? this.fillValue : left;
            }
        }

        private struct NegativeSelector : IBinaryOperation
        {
            private double fillValue;

            internal NegativeSelector(double fillValue)
            {
                this.fillValue = fillValue;
            }

            public double Apply(double left, double right)
            {
                return !(right < 0.0) ? this.fillValue : left;
            }
        }

        private struct NonPositiveSelector : IBinaryOperation
        {
            private double fillValue;

            internal NonPositiveSelector(double fillValue)
            {
                this.fillValue = fillValue;
            }

            public double Apply(double left, double right)
            {
                return !(right <= 0.0) ? this.fillValue : left;
            }
        }

        private struct ZeroSelector : IBinaryOperation
        {
            private double fillValue;

            internal ZeroSelector(double fillValue)
            {
                this.fillValue = fillValue;
            }

            public double Apply(double left, double right)
            {
                return (right != 0.0) ? this.fillValue : left;
            }
        }

        private struct NonZeroSelector : IBinaryOperation
        {
            private double fillValue;

            internal NonZeroSelector(double fillValue)
            {
                this.fillValue = fillValue;
            }

            public double Apply(double left, double right)
            {
                return (right == 0.0) ? this.fillValue : left;
            }
        }

        /// <summary>
        /// Whole multiples of 3600 count as one bucket. For example, 7200 through 10799 all map to
        /// 2.
        /// </summary>
        private struct HourKey : IBucketKey
        {
            public long ToBucket(long time)
            {
                return time / 3600L;
            }
        }

        private struct DayKey : IBucketKey
        {
            public long ToBucket(long time)
            {
                return time / 86400L;
            }
        }

        /// <summary>
        /// Day number plus 1, divided by 7. For example, days 6 through 12 share bucket 1, so a
        /// week starts on every day index that leaves remainder 6 when divided by 7.
        /// </summary>
        private struct WeekKey : IBucketKey
        {
            public long ToBucket(long time)
            {
                return ((time / 86400L) + 1L) / 7L;
            }
        }

        /// <summary>
        /// Year*12 + month gives a single number that changes whenever the CalendarCursor month
        /// changes.
        /// </summary>
        private struct MonthKey : IBucketKey
        {
            public long ToBucket(long time)
            {
                CalendarCursor cursor = new CalendarCursor(time);
                return (cursor.Year() * 12) + cursor.Month();
            }
        }

        private struct YearKey : IBucketKey
        {
            public long ToBucket(long time)
            {
                CalendarCursor cursor = new CalendarCursor(time);
                return cursor.Year();
            }
        }

        /// <summary>
        /// Keeps the sum of every pushed value and drops the oldest one in Evaluate. Between calls,
        /// the sum therefore covers the last interval-1 values. This state survives only because
        /// ApplyWindow holds the struct boxed behind the interface.
        /// </summary>
        private struct MovingAverage : IWindowFunction
        {
            private double sum;

            public void Push(double value)
            {
                sum += value;
            }

            public double Evaluate(double[] window, int oldest)
            {
                // This divides by window.Length, which is the interval, because Evaluate runs only
                // once the window is full.
                double average = sum / window.Length;
                sum -= window[oldest];
                return average;
            }
        }

        /// <summary>
        /// Running sum and sum of squares over the window, using the same push and drop pattern as
        /// MovingAverage. The result is the population deviation, which divides by n.
        /// </summary>
        private struct MovingStdDev : IWindowFunction
        {
            private double sum;
            private double sumOfSquares;

            public void Push(double value)
            {
                sum += value;
                sumOfSquares += value * value;
            }

            public double Evaluate(double[] window, int oldest)
            {
                double result = NumericUtil.SafeSqrt((window.Length * this.sumOfSquares) - (this.sum * this.sum)) / window.Length;
                sum -= window[oldest];
                sumOfSquares -= window[oldest] * window[oldest];
                return result;
            }
        }

        /// <summary>
        /// Scans the whole ring buffer. This is valid because Evaluate runs only after the buffer
        /// has been filled with the last interval values. MovingMin is the same with the smallest
        /// value.
        /// </summary>
        private struct MovingMax : IWindowFunction
        {
            public void Push(double value)
            {
            }

            public double Evaluate(double[] window, int oldest)
            {
                double result = window[0];
                for (int i = 1; i < window.Length; i++)
                {
                    if (result < window[i])
                    {
                        result = window[i];
                    }
                }
                return result;
            }
        }

        private struct MovingMin : IWindowFunction
        {
            public void Push(double value)
            {
            }

            public double Evaluate(double[] window, int oldest)
            {
                double result = window[0];
                for (int i = 1; i < window.Length; i++)
                {
                    if (result > window[i])
                    {
                        result = window[i];
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Returns the oldest value in the window, which is the value interval-1 valid positions
        /// back; shift uses this.
        /// </summary>
        private struct CurrentValue : IWindowFunction
        {
            public void Push(double value)
            {
            }

            public double Evaluate(double[] window, int oldest)
            {
                return window[oldest];
            }
        }

        /// <summary>
        /// Newest minus oldest value in the window.
        /// </summary>
        private struct Delta : IWindowFunction
        {
            public void Push(double value)
            {
            }

            public double Evaluate(double[] window, int oldest)
            {
                double oldValue = window[oldest];
                // The newest value sits in the slot just before oldest, wrapping to the end of the
                // buffer when oldest is 0.
                double newValue = window[(oldest != 0) ? (oldest - 1) : (window.Length - 1)];
                return newValue - oldValue;
            }
        }

        /// <summary>
        /// Newest divided by oldest value. When the oldest value is 0, the result is 1.0 if the
        /// newest is also 0, and the missing marker otherwise.
        /// </summary>
        private struct Rate : IWindowFunction
        {
            public void Push(double value)
            {
            }

            public double Evaluate(double[] window, int oldest)
            {
                double oldValue = window[oldest];
                if (oldValue == 0.0)
                {
                    double latest = window[(oldest != 0) ? (oldest - 1) : (window.Length - 1)];
                    return (latest == 0.0) ? 1.0 : 1.7E+308;
                }
                double newValue = window[(oldest != 0) ? (oldest - 1) : (window.Length - 1)];
                return newValue / oldValue;
            }
        }

        /// <summary>
        /// Percentile of the current window. The value is fixed at construction and clamped later
        /// by Percentile.
        /// </summary>
        private struct MovingPercentile : IWindowFunction
        {
            private double percentile;

            internal MovingPercentile(double percentile)
            {
                this.percentile = percentile;
            }

            public void Push(double value)
            {
            }

            public double Evaluate(double[] window, int oldest)
            {
                // Percentile reorders its input, so it works on a copy; reordering the buffer in
                // place would scramble the ring order that later Evaluate calls depend on.
                return ArrayMath.Percentile(NumericUtil.CopyArray(window), window.Length, this.percentile);
            }
        }

        /// <summary>
        /// ApplyWindow calls Push with each valid value, then calls Evaluate once the window is
        /// full. In Evaluate, oldest is the ring-buffer slot of the oldest value, and any running
        /// totals should drop that value there.
        /// </summary>
        private interface IWindowFunction
        {
            void Push(double value);
            double Evaluate(double[] window, int oldest);
        }

        private interface IBinaryOperation
        {
            double Apply(double left, double right);
        }

        /// <summary>
        /// Maps a rounded time value to a bucket number. SelectStartOfPeriod compares bucket
        /// numbers of neighbouring values for equality, so the numbers only have to differ between
        /// periods.
        /// </summary>
        private interface IBucketKey
        {
            long ToBucket(long time);
        }
    }
}
