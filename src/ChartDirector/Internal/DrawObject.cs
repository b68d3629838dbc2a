/*
 * Defines drawable items that sort by depth, then by layer, so a sort orders them before they are
 * drawn. Subclasses supply Draw, and CompareTo builds a three-way result by calling IsBefore in
 * both directions.
 */
using System;
using ChartDirector;

namespace ChartDirector.Internal
{
    internal abstract class DrawObject : System.IComparable
    {
        internal const int Back = 0;
        internal const int Middle = 1;
        internal const int Front = 2;
        private int layer;
        private double depth;

        internal abstract void Draw(DrawArea A_0);

        internal DrawObject(int A_0, double A_1)
        {
            this.layer = A_0;
            this.depth = A_1;
        }

        private bool IsBefore(DrawObject A_0)
        {
            // Depths closer than 1e-10 count as equal. In that case the higher layer sorts first,
            // so Front (2) comes before Back (0).
            if (System.Math.Abs(this.depth - A_0.depth) < 1e-10)
            {
                return A_0.layer < this.layer;
            }
            return this.depth < A_0.depth;
        }

        public virtual int CompareTo(object A_0)
        {
            DrawObject ea = (DrawObject)A_0;
            bool el = this.IsBefore(ea);
            if (el)
            {
                return -1;
            }
            if (ea.IsBefore(this))
            {
                return 1;
            }
            return 0;
        }
    }
}
