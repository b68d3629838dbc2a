namespace Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core
{
    using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.Trees;
    using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
    using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;
    using Telerik.Windows.Pdf.Documents.Fixed.FormatProviders.Old.Pdf.Utils;

    /// <summary>
    /// Represents Names dictionary from PDF 1.2
    /// </summary>
    class Names : PdfObject
    {
        #region Fields

        /// <summary>
        /// Only the Dests entry is mapped here; it holds a name tree node for the document's named
        /// destinations.
        /// </summary>
        readonly LoadOnDemandProperty<NameTreeNode> dests;
        
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Names"/> class.
        /// </summary>
        /// <param name="contentManager">The content manager.</param>
        public Names(PdfContentManager contentManager)
            : base(contentManager)
        {
            // Unlike Size or Functions, this descriptor is not flagged as required.
            this.dests = this.CreateLoadOnDemandProperty<NameTreeNode>(new PdfPropertyDescriptor { Name = "Dests" });
        }

        /// <summary>
        /// Gets or sets Dests value
        /// </summary>
        public NameTreeNode Dests
        {
            get
            {
                return this.dests.GetValue();
            }
            set
            {
                this.dests.SetValue(value);
            }
        }
    }
}
