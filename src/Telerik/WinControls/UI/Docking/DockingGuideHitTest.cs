/*
 * Pairs an optional dock position with an optional guide position into one value that compares by
 * both fields. Empty has neither position set, and IsEmpty tests for exactly that state.
 */
namespace Telerik.WinControls.UI.Docking
{
    public struct DockingGuideHitTest
    {
        public DockPosition? DockPosition;
        public DockingGuidesPosition? GuidePosition;

        /// <summary>
        /// Both fields are null here, so a default-constructed value is also equal to Empty.
        /// </summary>
        public static readonly DockingGuideHitTest Empty = new DockingGuideHitTest(null, null);

        public DockingGuideHitTest(DockPosition? dockPos, DockingGuidesPosition? guidePos)
        {
            this.DockPosition = dockPos;
            this.GuidePosition = guidePos;
        }

        public static bool operator ==(DockingGuideHitTest ht1, DockingGuideHitTest ht2)
        {
            return (ht1.DockPosition == ht2.DockPosition && ht1.GuidePosition == ht2.GuidePosition);
        }

        public static bool operator !=(DockingGuideHitTest ht1, DockingGuideHitTest ht2)
        {
            return !(ht1 == ht2);
        }

        public bool IsEmpty()
        {
            return (!this.DockPosition.HasValue && !this.GuidePosition.HasValue);
        }

        public override int GetHashCode()
        {
            // A nullable with no value hashes to 0, so Empty hashes to 0, and equal values always
            // give equal hashes.
            return DockPosition.GetHashCode() ^ GuidePosition.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // The type is checked before unboxing, so null or any other type returns false instead
            // of throwing.
            if (!(obj is DockingGuideHitTest))
            {
                return false;
            }

            DockingGuideHitTest two = (DockingGuideHitTest)obj;

            return GuidePosition == two.GuidePosition && DockPosition == two.DockPosition;
        }
    }
}
