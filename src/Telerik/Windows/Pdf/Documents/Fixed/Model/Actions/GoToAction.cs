namespace Telerik.Windows.Pdf.Documents.Fixed.Model.Actions
{
    using Model;
    using Model.Navigation;

    /// <summary>
    /// Specifies <see href="http://www.adobe.com/content/dam/Adobe/en/devnet/acrobat/pdfs/pdf_reference_1-7.pdf">GoTo action</see>.
    /// </summary>
    /// <remarks>
    /// A GoTo action shall be used to change the view to a specified destination (page, location and magnification factor).
    /// It shall be represented by a dictionary containing the following.
    /// <code>
    /// 1. The type value of a GoTo action dictionary shall be GoTo. May be omitted.
    /// 2. The destination to jump to shall be denoted by the D entry.
    /// </code>
    /// </remarks>
    public class GoToAction : Action
    {
        /// <summary>
        /// Gets the type of the action.
        /// </summary>
        internal override ActionType ActionType
        {
            get
            {
                // This value identifies the action as GoTo.
                return ActionType.GoTo;
            }
        }

        /// <summary>
        /// Gets or sets the destination of the action.
        /// </summary>
        public Destination Destination { get; set; }
    }
}
