/*
 * Renders pages near the visible range into bitmaps in the background, so the viewer can show them
 * from its page cache. A 200 ms WinForms timer checks whether work may start, picks a page with
 * FindPageToRender, registers it in preRenderedPages and runs a BackgroundWorker that draws it at
 * the current scale. The completion handler stores the bitmap through the owner, refreshes the
 * page element and unregisters the page. Renderers report themselves through
 * RegisterRendererStarted and RegisterRendererFinished, and any running non-pre-renderer holds
 * back new background work.
 */
namespace Telerik.WinControls.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using System.Drawing;
    using System.Windows.Forms;
    using Telerik.Windows.Pdf.Documents.Fixed.Model;
    using Telerik.WinControls.PdfViewer;

    /// <summary>
    /// Schedules a process that renders the Fixed PDF pages in the background.
    /// </summary>
    internal class FixedPagePreRenderer
    {
        private Timer renderingTimer;

        /// <summary>
        /// Renderers in progress, split by IsPreRenderer; each list is changed only under its own
        /// lock object.
        /// </summary>
        private List<FixedPageRenderer> workingRenderers;
        private List<FixedPageRenderer> workingPreRenderers;

        /// <summary>
        /// Pages with a worker in flight. An entry is added before its worker starts and is removed
        /// on completion or by CancellAll.
        /// </summary>
        private Dictionary<RadFixedPage, BackgroundWorker> preRenderedPages;
        private bool enabled;
        private RadPdfViewerElement owner;
        private readonly object renderersLockObj;
        private readonly object introLockObj;

        /// <summary>
        /// Gets or sets a value indicating whether the pages are pre-rendered in the background.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                // Disabling stops the timer so that no new work starts; workers already running
                // continue.
                if (!value)
                {
                    this.Stop();
                }

                this.enabled = value;
            }
        }

        public FixedPagePreRenderer(RadPdfViewerElement owner)
        {
            this.workingRenderers = new List<FixedPageRenderer>();
            this.workingPreRenderers = new List<FixedPageRenderer>();

            this.preRenderedPages = new Dictionary<RadFixedPage, BackgroundWorker>();

            this.enabled = true;

            this.renderersLockObj = new object();
            this.introLockObj = new object();

            this.owner = owner;

            this.renderingTimer = new Timer();
            this.renderingTimer.Interval = 200;
            this.renderingTimer.Tick += this.renderingTimer_Tick;
        }

        internal bool IsBeingRendered(RadFixedPage page)
        {
            return this.preRenderedPages.ContainsKey(page);
        }

        internal void RegisterRendererStarted(FixedPageRenderer renderer)
        {
            if (renderer.IsPreRenderer)
            {
                lock (this.introLockObj)
                {
                    this.workingPreRenderers.Add(renderer);
                }
            }
            else
            {
                lock (this.renderersLockObj)
                {
                    this.workingRenderers.Add(renderer);
                }
            }
        }

        internal void RegisterRendererFinished(FixedPageRenderer renderer)
        {
            if (renderer.IsPreRenderer)
            {
                lock (this.introLockObj)
                {
                    this.workingPreRenderers.Remove(renderer);
                }
            }
            else
            {
                lock (this.renderersLockObj)
                {
                    this.workingRenderers.Remove(renderer);
                }
            }
        }

        private void renderingTimer_Tick(object sender, EventArgs e)
        {
            // New work starts only when a document is loaded, no non-pre-renderer is running,
            // fewer than max(1, ProcessorCount − 1) pre-renderers are running (7 on an 8-core
            // machine, 1 on one or two cores) and the view holds at least one element.
            if (this.owner.Document != null &&
                 this.workingRenderers.Count == 0 &&
                 this.workingPreRenderers.Count < Math.Max(1, Environment.ProcessorCount - 1) &&
                 this.owner.ViewElement.Children.Count > 0)
            {
                RadFixedPage page = this.FindPageToRender();

                if (page != null)
                {
                    // Skips a page whose scaled pixel area is over 12,000,000. A 612 × 792 page at
                    // scale 4 gives about 7.76 million and is rendered; at scale 5 it gives about
                    // 12.12 million and is skipped.
                    if (page.ActualWidth * page.ActualHeight * this.owner.ScaleFactor * this.owner.ScaleFactor > 12000000)
                    {
                        // Images for the rendering of documents with too large dimensions are greater than the long's maximum value - the rendering process fails                        
                        return;
                    }

                    var worker = new BackgroundWorker();
                    worker.WorkerSupportsCancellation = true;

                    // Registered before RunWorkerAsync so that the next tick's FindPageToRender,
                    // and IsBeingRendered, already see the page.
                    this.preRenderedPages.Add(page, worker);

                    worker.DoWork += this.rendererWorker_DoWork;
                    worker.RunWorkerCompleted += this.rendererWorker_RunWorkerCompleted;

                    worker.RunWorkerAsync(page);
                }
            }
        }

        private void rendererWorker_RunWorkerCompleted(
            object sender,
            System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On failure, the page is found by its worker and dropped so that a later tick can
            // pick it again. Breaking right after Remove stops the enumeration of the changed
            // dictionary.
            if (e.Error != null)
            {
                foreach (KeyValuePair<RadFixedPage, BackgroundWorker> entry in this.preRenderedPages)
                {
                    if (entry.Value == sender)
                    {
                        this.preRenderedPages.Remove(entry.Key);
                        break;
                    }
                }

                return;
            }

            // A successful result goes to the owner's cache. The element is refreshed only if the
            // owner has an element for that page.
            if (e.Result is KeyValuePair<RadFixedPage, System.Drawing.Image>)
            {
                KeyValuePair<RadFixedPage, System.Drawing.Image> pair =
                    (KeyValuePair<RadFixedPage, System.Drawing.Image>)e.Result;

                this.owner.CachePage(pair.Key, pair.Value);

                RadFixedPageElement pageElement = this.owner.GetElement(pair.Key);

                if (pageElement != null)
                {
                    pageElement.Synchronize();
                    pageElement.Invalidate();
                }

                this.preRenderedPages.Remove(pair.Key);
            }
        }

        private void rendererWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread. The bitmap is sized to the page at the current ScaleFactor,
            // and drawing is scaled the same way, so page coordinates map straight to pixels.
            RadFixedPage radPage = e.Argument as RadFixedPage;

            radPage.InternalRadFixedPage.LoadContent();

            Image image = new Bitmap((int)(radPage.ActualWidth * this.owner.ScaleFactor), (int)(radPage.ActualHeight * this.owner.ScaleFactor));
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image))
            {
                g.ScaleTransform(this.owner.ScaleFactor, this.owner.ScaleFactor);

                FixedPageRenderer renderer = new FixedPageRenderer(this.owner, true, sender as BackgroundWorker);

                renderer.DrawPage(radPage.InternalRadFixedPage.Content, g, radPage.InternalRadFixedPage.TransformMatrix);
            }

            // The page travels with its image so that the completed handler knows which entry to
            // cache and remove.
            e.Result = new KeyValuePair<RadFixedPage, Image>(radPage, image);
        }

        private RadFixedPage FindPageToRender()
        {
            // Finds the lowest and highest PageNo among the page elements currently in view.
            int firstVisiblePage = int.MaxValue;
            int lastVisiblePage = 0;

            foreach (var element in this.owner.ViewElement.Children)
            {
                RadFixedPageElement pageElement = element as RadFixedPageElement;

                if (pageElement != null)
                {
                    firstVisiblePage = Math.Min(firstVisiblePage, pageElement.Page.PageNo);
                    lastVisiblePage = Math.Max(lastVisiblePage, pageElement.Page.PageNo);
                }
            }

            // How many more pages the cache has room for beyond those in view; at zero or less,
            // nothing is searched.
            int pagesToRender = this.owner.GetCacheCapacity() - this.owner.ViewElement.Children.Count;

            // Alternates a page after the visible range with a page before it, both indexed by the
            // shared counter i. The counter grows by one for each candidate examined, whether or
            // not that candidate is taken. The first candidate that is neither in flight nor
            // cached is returned; the search ends when the budget is used up or neither side has a
            // page left.
            for (int i = 0; i < pagesToRender; )
            {
                RadFixedPage result = null;
                bool pageFound = false;
                if (this.owner.Document.Pages.Count > lastVisiblePage + i)
                {
                    if (!this.preRenderedPages.ContainsKey(this.owner.Document.Pages[lastVisiblePage + i]) &&
                        !this.owner.IsPageCached(this.owner.Document.Pages[lastVisiblePage + i]))
                    {
                        result = this.owner.Document.Pages[lastVisiblePage + i];                        
                    }

                    i++;
                    pageFound = true;

                    if (result != null)
                    {
                        return result;
                    }
                }

                if (firstVisiblePage - 2 - i >= 0)
                {
                    if (!this.preRenderedPages.ContainsKey(this.owner.Document.Pages[firstVisiblePage - 2 - i]) &&
                        !this.owner.IsPageCached(this.owner.Document.Pages[firstVisiblePage - 2 - i]))
                    {
                        result = this.owner.Document.Pages[firstVisiblePage - 2 - i];
                    }

                    i++;
                    pageFound = true;

                    if (result != null)
                    {
                        return result;
                    }
                }

                if (!pageFound)                
                {
                    return null;
                }
            }

            return null;
        }

        internal void Start()
        {
            if (!this.Enabled)
            {
                return;
            }

            this.renderingTimer.Start();
        }

        internal void Stop()
        {
            this.renderingTimer.Stop();
        }

        internal void CancellAll()
        {
            // Requests cancellation and unhooks both handlers, so a worker that still finishes is
            // not handled by the completed handler; then every in-flight entry is forgotten.
            foreach (KeyValuePair<RadFixedPage, BackgroundWorker> pair in this.preRenderedPages)
            {
                pair.Value.CancelAsync();
                pair.Value.RunWorkerCompleted -= this.rendererWorker_RunWorkerCompleted;
                pair.Value.DoWork -= this.rendererWorker_DoWork;
            }

            this.preRenderedPages.Clear();
        }
    }
}
