using System;
using System.Configuration;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Text;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Runtime.InteropServices;
using ChartDirector.Internal;

namespace ChartDirector
{
    /// <summary>
    /// WebChartViewer combines a container area for displaying the chart and a chart
    /// image control.
    /// It supports advanced features like mouse over tooltip, zooming and scrolling
    /// through the browser side JsChartViewer.
    /// </summary>
    [
    ToolboxBitmapAttribute(typeof(WebChartViewer), "webchartviewericon.png"),
    ToolboxData("<{0}:WebChartViewer runat=server></{0}:WebChartViewer>"),
    Description("ChartDirector for .NET WebChartViewer Control"),
    ComVisibleAttribute(true)
    ]
    public partial class WebChartViewer : System.Web.UI.WebControls.Image, IPostBackEventHandler, IPostBackDataHandler
    {
        private const string cdChartImage = "ChartDirectorChartImage";
        private const string cdImageMap = "cdImageMap";
        private const string cdDirectStream = "cdDirectStream";
        private const string cdPartialUpdate = "cdPartialUpdate";
        /// <summary>
        /// This doubles as a query parameter and as the suffix of the session key that holds the
        /// stored image id.
        /// </summary>
        private const string cachedIdRef = "cacheId";
        private const string cdLoopBack = "cdLoopBack";
        private const string cdFilename = "cdFilename";

        private const string viewPortChanged = "ViewPortChanged";

        /// <summary>
        /// The numbers below are the keys in the state string exchanged with the browser script, so
        /// they must stay stable.
        /// </summary>
        private const int IMAGE_ATTR_COUNT = 4;

        private const int IMAGE_OPTION_LEVEL = 0;
        private const int IMAGE_TILE_TOP = 1;
        private const int IMAGE_TILE_WIDTH = 2;
        private const int IMAGE_TILE_HEIGHT = 3;
        private const int VIEW_PORT_LEFT = 4;
        private const int VIEW_PORT_TOP = 5;
        private const int VIEW_PORT_WIDTH = 6;
        private const int VIEW_PORT_HEIGHT = 7;
        private const int SELECTION_BORDER_WIDTH = 8;
        private const int SELECTION_BORDER_COLOR = 9;
        private const int MOUSE_USAGE = 10;
        private const int SCROLL_DIRECTION = 11;
        private const int ZOOM_DIRECTION = 12;
        private const int ZOOM_IN_RATIO = 13;
        private const int ZOOM_OUT_RATIO = 14;
        private const int ZOOM_IN_WIDTH_LIMIT = 15;
        private const int ZOOM_OUT_WIDTH_LIMIT = 16;
        private const int ZOOM_IN_HEIGHT_LIMIT = 17;
        private const int ZOOM_OUT_HEIGHT_LIMIT = 18;
        private const int MIN_DRAG_AMOUNT = 19;
        private const int ZOOM_IN_CURSOR = 20;
        private const int ZOOM_OUT_CURSOR = 21;
        private const int SCROLL_CURSOR = 22;
        private const int RESERVED_ATTR = 23;
        private const int CUSTOM_ATTRS= 24;
        private const int IS_VIEW_PORT_CHANGED_EVENT = 25;
        private const int NO_ZOOM_CURSOR = 26;

        private const WebChartMouseUsage DEFAULT_MOUSE_USAGE = WebChartMouseUsage.Default;
        private const WebChartDirection DEFAULT_SCROLL_DIRECTION = WebChartDirection.Horizontal;
        private const WebChartDirection DEFAULT_ZOOM_DIRECTION = WebChartDirection.Horizontal;
        private const double DEFAULT_ZOOM_IN_RATIO = 2;
        private const double DEFAULT_ZOOM_OUT_RATIO = 0.5;
        private const double DEFAULT_ZOOM_IN_WIDTH_LIMIT = 0.01;
        private const int DEFAULT_MIN_DRAG_AMOUNT = 5;

        private string _imageMap;
        private string _chartModel;
        private WebImage _img;
        private string _chartMetrics;
        private WebChartSizeMode _chartSizeMode;
        private string _contentDisposition;
        private string _imageSessionId;
        private string _extraQueryParam;
        private bool _enableJsViewer = true;
        //the hashtable storing the JsChartViewer attributes
        private Hashtable _jcvAttrs;
        //the hashtable storing custom JavaScript attributes
        private Hashtable _customJsAttrs = null;
        //the array list storing all Axis objects and the axis id
        ArrayList _syncAxes = new ArrayList();

        /// <summary>
        /// Initialize the WebChartViewer.
        /// </summary>
        public WebChartViewer()
            : base()
        {
            // This default size applies only when configureImage leaves Width and Height
            // untouched.
            this.Width = (Unit)300;
            this.Height = (Unit)200;
        }


        /// <summary>
        /// The ClickHotSpot event fires when an HTML area is clicked on the chart.
        /// </summary>
        [
        Category("Action")
        ]
        public event WebHotSpotEventHandler ClickHotSpot;

        /// <summary>
        /// A protected method that raises the WebHotSpotEvent
        /// </summary>
        /// <param name="e">An WebHotSpotEventArgs that contains the event data.</param>
        protected virtual void OnClickHotSpot(WebHotSpotEventArgs e)
        {
            if (ClickHotSpot != null)
                ClickHotSpot(this, e);
        }

        /// <summary>
        /// The ViewPortChanged event is fired when the user has changed the view port using
        /// mouse drag scrolling. See also IsViewPortChangedEvent.
        /// </summary>
        [
        Category("Action")
        ]
        public event EventHandler ViewPortChanged;

        /// <summary>
        /// A protected method that raises the ViewPortChanged event
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected virtual void OnViewPortChanged(EventArgs e)
        {
            if (ViewPortChanged != null)
                ViewPortChanged(this, e);
        }

        /// <summary>
        /// A method that raises the WebHotSpotEvent or ViewPortChanged event
        /// </summary>
        /// <param name="eventArgument">The argument of the post back event.</param>
        public void RaisePostBackEvent(String eventArgument)
        {
            // This argument is reserved for the view port callback registered in
            // renderJsChartViewer. Every other argument is passed on as a hot spot click.
            if (eventArgument == viewPortChanged) 
            {
                OnViewPortChanged(new EventArgs());
                return;
            }
            OnClickHotSpot(new WebHotSpotEventArgs(eventArgument));
        }

        /// <summary>
        /// A public method that process posted data for the WebChartViewer
        /// </summary>
        /// <param name="postDataKey">The key identifier for the control.</param>
        /// <param name="postCollection">The collection of all incoming name values.</param> 
        public bool LoadPostData(String postDataKey, NameValueCollection postCollection)
        {
            string value = postCollection[ClientID + "_JsChartViewerState"];
            if (value != null) {
                decodeJcvAttrs(value);
            }
            // Returning false means RaisePostDataChangedEvent is never called.
            return false;//no need to call RaisePostDataChangedEvent
        }

        /// <summary>
        /// Loads the state of the viewer from the current request.
        /// </summary>
        /// <returns>True if the state is found in the request. False if otherwise.</returns>
        public bool LoadViewerState()
        {
            // In a partial update the request names the sending viewer, so its state field is read
            // even if it belongs to another viewer. Without a sender, this viewer's own ClientID
            // is used.
            string senderId = Page.Request[cdPartialUpdate];
            if (NumericUtil.IsNullOrEmptyString(senderId))
                senderId = ClientID;
            string value = Page.Request[senderId + "_JsChartViewerState"];
            if (value == null)
                return false;
            decodeJcvAttrs(value);
            return true;
        }

        /// <summary>
        /// Implements IPostBackDataHandler. The WebChartViewer does not raise any post data changed event.
        /// </summary>
        public void RaisePostDataChangedEvent()
        {
        }

        private enum ImageFormat { PngFormat, GifFormat, JpegFormat, BmpFormat, WbmpFormat, UnknownFormat };

        private static ImageFormat CheckImageType(byte[] content)
        {
            //get mime type from signature
            if (content.Length >= 4)
            {
                int b0 = content[0];
                int b1 = content[1];
                int b2 = content[2];
                int b3 = content[3];
                if (b0 == 0x89 && b1 == 0x50 && b2 == 0x4E)
                    return ImageFormat.PngFormat;
                else if (b0 == 0x47 && b1 == 0x49 && b2 == 0x46)
                    return ImageFormat.GifFormat;
                else if (b0 == 0x42 && b1 == 0x4D)
                    return ImageFormat.BmpFormat;
                else if (b0 == 0xFF && b1 == 0xD8 && b2 == 0xFF)
                    return ImageFormat.JpegFormat;
                else if (b0 == 0x00 && b1 == 0x00 && b2 != 0x00 && b3 != 0x00)
                    return ImageFormat.WbmpFormat;
            }

            return ImageFormat.UnknownFormat;
        }

        /// <summary>
        /// The image map to be used with this WebChartViewer. Which is obtained from the
        /// Chart.getHTMLImageMap() method. Optional.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string ImageMap
        {
            set { _imageMap = value; }
            get { return _imageMap; }
        }

        /// <summary>
        /// The WebChartModel for this WebChartViewer. The WebChartModel is a JavaScript code
        /// to be sent to the browser for the purpose of supporting client side chart analysis.
        /// Optional.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string ChartModel
        {
            set { _chartModel = value; }
            get { return _chartModel; }
        }

        /// <summary>
        /// The image url for the chart image.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string ImageUrl
        {
            get
            {
                return base.ImageUrl;
            }
            set
            {
                base.ImageUrl = value;
            }
        }

        /// <summary>
        /// The chart image to be shown in this WebChartViewer.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WebImage Image
        {
            set { _img = value; }
            get { return _img; }
        }

        /// <summary>
        /// The chart metrics corresponding to the chart image.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ChartMetrics
        {
            set 
            {
                _chartMetrics = value;
                // Setting metrics always replaces any image assigned earlier through Image.
                _img = new WebImage();
                _img.id = Guid.NewGuid().ToString().Replace("-", "");
                // The cache keeps this image for about 60 seconds. The id is a GUID with its
                // dashes removed, so it is plain hex text suitable as a key and a file name.
                _img.timeStamp = DateTime.Now.Ticks / TimeSpan.TicksPerSecond + 60;
                _img.ParseQuery(_chartMetrics);
            }
            get { return _chartMetrics; }
        }

        /// <summary>
        /// Specifies how WebChartViewer determines its size.
        /// </summary>
        [
        Category("Behavior"),
        Description("Controls how the chart image is to be fitted inside the chart viewer"),
        DefaultValue(WebChartSizeMode.AutoSize)
        ]
        public WebChartSizeMode ChartSizeMode
        {
            set { _chartSizeMode = value; }
            get { return _chartSizeMode; }
        }

        /// <summary>
        /// Gets or sets the file name to use when the browser saves the chart image as a file
        /// (eg. when the user right clicks on the chart and selects 'Save Picture As')
        /// </summary>
        [
        Category("Behavior"),
        Description("The file name to use when the browser saves the chart image as a file (eg. when the user right clicks on the chart and selects 'Save Picture As'). "),
        DefaultValue(null)
        ]
        public string ContentDisposition
        {
            set { _contentDisposition = value; }
            get { return _contentDisposition; }
        }

        /// <summary>
        /// The name of the session variable for storing the chart image. Default is null, in
        /// which case a name based on the client id is used.
        /// </summary>
        [
        Description("The name of the session variable for storing the chart image."),
        DefaultValue(null)
        ]
        public string ImageSessionId
        {
            set { _imageSessionId = value; }
            get { return _imageSessionId; }
        }

        /// <summary>
        /// The additional query parameters to append to the chart update url.
        /// </summary>
        [
        Description("The extra query parameters appended to the chart update URL. Mainly used in streaming charts to store custom information."),
        DefaultValue(null)
        ]
        public string ExtraQueryParam
        {
            set { _extraQueryParam = value; }
            get { return _extraQueryParam; }
        }

        private string encodeImageSrc(WebImage img, string sessionName)
        {
            // The session copy is optional, but the image always goes into the process-wide cache,
            // so it can still be served when session state is unavailable.
            if (Context.Session != null) {
                Page.Session[sessionName] = img.image;
                Page.Session[sessionName + cachedIdRef] = img.id;
            }
            ChartImageCache.AddToCache(img);
            // The ticks value makes every URL unique, so the browser never shows a previously
            // cached image under a reused name.
            return cdChartImage + "=" + sessionName + "&cacheId=" + img.id
                + "&cacheDefeat=" + DateTime.Now.Ticks;
        }

        private static byte[] getImageToStream(Page page, string sessionName)
        {
            // The session holds only the latest image for each session name, while the cacheId in
            // the URL identifies the exact image the browser asked for.
            string cachedId = page.Request[cachedIdRef];
            byte[] img = null;
            try {
                // Page.Session throws when session state is disabled. That case is treated the
                // same as a missing image and falls through to the cache.
                img = (byte[])page.Session[sessionName];
            } catch {
            }
            if (img == null || img.Length == 0) {
                //image was not saved in session. Get it from the cache.
                if (cachedId != null) {
                    img = ChartImageCache.retrieve(cachedId);
                }
            } else if ((cachedId != null) && ((string)page.Session[sessionName + cachedIdRef] != cachedId)) {
                //image in session and image in cache have different ids. Get the cached one instead.
                byte[] cachedImg = ChartImageCache.retrieve(cachedId);
                if (cachedImg != null)
                    img = cachedImg;
            }
            return img;
        }

        private static void denyChartRequest(Page page, string sessionName)
        {
            byte[] img = getImageToStream(page, sessionName);
            if ((img == null) || (img.Length == 0)) {
                // Cannot find image. Create and return an "error" image.  
                DrawArea d = new DrawArea();
                d.setSize(50, 50);
                d.line(0, 0, 49, 49, 0xff, 3);
                d.line(0, 49, 49, 0, 0xff, 3);
                img = d.outPNG2();
            }
            outputChartStream(page, img);
        }

        private static void outputChartStream(Page page, byte[] img)
        {
            HttpResponse resp = page.Response;
            resp.Clear();
            // The content type is taken from the bytes themselves, not from how they were stored.
            switch (CheckImageType(img))
            {
                case ImageFormat.PngFormat:
                    resp.ContentType = "image/png";
                    break;
                case ImageFormat.GifFormat:
                    resp.ContentType = "image/gif";
                    break;
                case ImageFormat.JpegFormat:
                    resp.ContentType = "image/jpeg";
                    break;
                case ImageFormat.BmpFormat:
                    resp.ContentType = "image/bmp";
                    break;
                case ImageFormat.WbmpFormat:
                    resp.ContentType = "image/vnd.wap.wbmp";
                    break;
                default:
                    resp.ContentType = "image/unknown";
                    break;
            }
            string fn = page.Request[cdFilename];
            // A requested file name is sent as an inline disposition, so the browser uses it when
            // the image is saved.
            if (!NumericUtil.IsNullOrEmptyString(fn))
                resp.AppendHeader("Content-Disposition", "inline;filename=" + fn);
            resp.BinaryWrite(img);
            // End stops further processing, so no page markup is appended after the binary data.
            resp.End();
        }

        private static void outputJcvScript(Page page, string sessionName)
        {
            HttpResponse resp = page.Response;
            resp.Clear();
            byte[] img = getImageToStream(page, sessionName);
            if ((img == null) || (img.Length == 0)) {
                resp.Write("<!-- No Image Map Found -->");
            } else {
                resp.Charset = "utf-8";
                resp.ContentType = "text/html";
                // Content starting with the two gzip header bytes was stored compressed by
                // MakeDelayedMap.
                if ((img.Length >= 2) && (img[0] == 0x1f) && (img[1] == 0x8b)) {
                    resp.AppendHeader("Content-Encoding", "gzip");
                }
                resp.BinaryWrite(img);
            }
            resp.End();
        }

        /// <summary>
        /// Processes PageInit event of the host page.
        /// </summary>
        /// <param name="p">The host Page object</param>
        public static void OnPageInit(Page p)
        {
            try
            {
                if (p.Site != null && p.Site.DesignMode)
                    return;

                // Stream and partial update requests without cdImageMap are left to the page,
                // which answers them with StreamChart or PartialUpdateChart. Any failure while
                // reading the request, such as having no request context, simply skips the
                // handling.
                if (p.Request[cdImageMap] == null && (IsStreamRequest(p) || IsPartialUpdateRequest(p)))
                    return;
            }
            catch
            {
                return;
            }

            // This is a request for a stored item rather than a page. Without cdImageMap it is a
            // chart image; with it, a delayed image map. Both responses end the request.
            string sessionName = p.Request[cdChartImage];
            if (sessionName != null) {
                if (p.Request[cdImageMap] == null) {
                    denyChartRequest(p, sessionName);
                } else {
                    outputJcvScript(p, sessionName);
                }
            }
        }

        /// <summary>
        /// Runs when the Control object is initialized. 
        /// </summary>
        /// <param name="e">An EventArgs object that contains the event data.</param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Registering forces LoadPostData to run on postback even though no posted field
            // carries this control's UniqueID; the state field is named after ClientID instead.
            Page.RegisterRequiresPostBack(this);
            OnPageInit(Page);
        }

        private string encodeImageSrc(string argValue)
        {
            string currUrl = Page.Request.Url.Query;
            if (NumericUtil.IsNullOrEmptyString(currUrl))
                currUrl = "?";

            // Everything from the first parameter this class appends onwards is cut off, so
            // regenerating the URL never stacks copies. For example, "?a=1&cdLoopBack=1" becomes
            // "?a=1&" before argValue is added.
            int ix = currUrl.IndexOf(cdChartImage);
            int ix2 = currUrl.IndexOf(cdLoopBack);

            // Whichever of the two names occurs first in the query is where the cut is made.
            if ((ix == -1) || ((ix2 != -1) && (ix2 < ix)))
                ix = ix2;

            if (ix != -1)
                currUrl = currUrl.Substring(0, ix);
            else if (currUrl.Length > 1)
            {
                //Trim url to avoid overflowing the URL size limit for the browser.
                if (currUrl.Length > 258)
                    currUrl = currUrl.Substring(0, 256) + "20";
                currUrl += "&";
            }

            currUrl += argValue;

            if (!NumericUtil.IsNullOrEmptyString(ExtraQueryParam))
                currUrl += "&" + ExtraQueryParam;

            // The URL goes into single-quoted attributes and JavaScript strings, so apostrophes
            // are percent-encoded. ApplyAppPathModifier adds the session id when sessions are
            // cookieless.
            return Page.Response.ApplyAppPathModifier(Page.Request.Path + replaceSubSeq(currUrl, "\'", "%27"));
        }

        /// <summary>
        /// This returns true only when the first character that is not a space or tab is something
        /// other than '&lt;', meaning the map is given as text rather than as HTML area tags. An
        /// empty or all-blank string gives false.
        /// </summary>
        private bool hasText(string str)
        {
            for(int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                if (c != ' ' && c != '\t')
                    return (c != '<');
            }
            return false;
        }

        /// <summary>
        /// Renders this WebChartViewer to the specified HtmlTextWriter. 
        /// </summary>
        /// <param name="output">The HtmlTextwRiter that represents the output stream</param>
        protected override void Render(HtmlTextWriter output)
        {
            if (Site != null && Site.DesignMode)
                renderForDesignMode(output);
            else
            {
                //render the browser independent part of the content
                if (_enableJsViewer)
                {
                    renderJsChartViewer(output);
                }

                if (!NumericUtil.IsNullOrEmptyString(_imageMap))
                {
                    renderDefaultImageMap(output);
                }

                //
                //configure the chart image
                //
                configureImage();
            }

            //Let the base class render the image
            base.Render(output);
        }

        //
        //Configure chart image
        //
        private void configureImage()
        {
            // A session name is derived from ClientID when none is set, so several viewers on one
            // page keep separate entries.
            if (_img != null && _img.image != null)
            {
                string argValue = encodeImageSrc(_img, !NumericUtil.IsNullOrEmptyString(_imageSessionId) ? _imageSessionId : "chart_" + ClientID);
                if (_contentDisposition != null)
                    argValue = argValue + "&" + cdFilename + "=" + HttpUtility.UrlEncode(_contentDisposition);
                ImageUrl = encodeImageSrc(argValue);
            }

            // With AutoSizeNoHint, or with AutoSize and no image, no size is sent and the browser
            // sizes the img from the picture. AutoSize with an image uses its pixel size. Any
            // other mode keeps Width and Height as set.
            if (ChartSizeMode == WebChartSizeMode.AutoSizeNoHint ||
                (ChartSizeMode == WebChartSizeMode.AutoSize && _img == null))
            {
                Width = Unit.Empty;
                Height = Unit.Empty;
            }
            else if (ChartSizeMode == WebChartSizeMode.AutoSize)
            {
                Width = Unit.Pixel(_img.width);
                Height = Unit.Pixel(_img.height);
            }

            // An unset border width becomes an explicit zero.
            if (BorderWidth == Unit.Empty)
                BorderWidth = Unit.Pixel(0);
        }

        /// <summary>
        /// Stores the image map on the server and returns a URL from which the browser can load it later.
        /// The host page should call OnPageInit in its PageInit handler, so the image map can be streamed
        /// back when requested.
        /// </summary>
        /// <param name="imageMap">The generated client-side hot spot area.</param>
        /// <param name="compress">Whether the client-side image map should be compressed using Gzip.</param>
        /// <returns>The URL of the stored image map.</returns>
        public virtual string MakeDelayedMap(string imageMap, bool compress)
        {
            // The wrapper lets the browser script find the map between the CD_MAP markers.
            // outputJcvScript serves these bytes as HTML.
            byte[] content = System.Text.UTF8Encoding.UTF8.GetBytes("<body><!--CD_MAP " + imageMap + " CD_MAP--></body>");
            if (compress)
            {
                if (ChartImageCache.NoCompression == false)
                {
                    //only compress if permitted
                    string acceptEncoding = Page.Request.Headers["Accept-Encoding"];
                    // The map is compressed only when the caller asks, configuration permits it
                    // and the client accepts gzip. The stored bytes then begin with the gzip
                    // header, which outputJcvScript detects in order to set Content-Encoding.
                    if ((acceptEncoding != null) && (acceptEncoding.IndexOf("gzip") != -1))
                    {
                        //use gzip to compress
                        MemoryStream st = new MemoryStream(content.Length / 5);
                        GzipOutputStream zst = new GzipOutputStream(st);
                        zst.SetLevel(4);
                        zst.Write(content, 0, content.Length);
                        zst.Close();
                        content = st.ToArray();
                    }
                }
            }

            WebImage newImage = new WebImage();
            // The map id is paired with the chart image id: the browser's cacheId on a partial
            // update, otherwise the current image. A random id is used only when neither exists.
            if (!NumericUtil.IsNullOrEmptyString(Page.Request[cachedIdRef]))
                newImage.id = "map_" + Page.Request[cachedIdRef];
            else if (_img != null)
                newImage.id = "map_" + _img.id;
            else
                newImage.id = Guid.NewGuid().ToString().Replace("-", "");
            // The map expires together with its image. A map without an image gets 120 seconds.
            newImage.timeStamp = (_img == null)
                ? DateTime.Now.Ticks / TimeSpan.TicksPerSecond + 120
                : _img.timeStamp;
            newImage.image = content;
            
            // cdImageMap=1 makes OnPageInit return this entry through outputJcvScript instead of
            // as an image.
            return encodeImageSrc(encodeImageSrc(newImage, "map_" + (!NumericUtil.IsNullOrEmptyString(_imageSessionId) ? _imageSessionId : ClientID)) + "&" + cdImageMap+ "=1");
        }

        /// <summary>
        /// Stores the image map on the server and returns a URL from which the browser can load it later.
        /// The image map is not compressed.
        /// </summary>
        /// <param name="imageMap">The generated client-side hot spot area.</param>
        /// <returns>The URL of the stored image map.</returns>
        public virtual string MakeDelayedMap(string imageMap)
        {
            return MakeDelayedMap(imageMap, false);
        }

        //
        //Render the default image map
        //
        private void renderDefaultImageMap(HtmlTextWriter output)
        {
            string mapName = "map_" + ClientID;
            // These attributes are not written into the map tag, which is emitted with Write. They
            // stay pending on the writer and attach to the next tag that is rendered, which is the
            // img produced by base.Render. So this method must run before base.Render and must not
            // open a tag of its own.
            output.AddAttribute("usemap", "#" + mapName);
            output.Write("<map id='" + mapName + "' name='" + mapName + "'>");
            // An HTML map is written directly. A text map is passed to the browser script through
            // the img onload handler, with quotes percent-encoded so they cannot end the
            // JavaScript string literal.
            if (!hasText(_imageMap))
                output.Write(_imageMap);
            else
                output.AddAttribute("onload", "if (!window._jcvPendingMap) window._jcvPendingMap = {}; window._jcvPendingMap[this.id] = '" + replaceSubSeq(replaceSubSeq(_imageMap, "\"", "%22"), "'", "%27")   + "'; if (window.JsChartViewer) JsChartViewer.loadPendingMap();");
            output.Write("</map>");
        }

        //
        //Render the browser independent part of the html for supporting JsChartViewer
        //
        private void renderJsChartViewer(HtmlTextWriter output)
        {
            //update the synchronized axes
            updateAxisWithViewPort();
            //render tags
            if (NumericUtil.IsNullOrEmptyString(ID))
                output.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);

            string stateField = ClientID + "_JsChartViewerState";
            output.Write("<input type='hidden' id='" + stateField + "' name='" + stateField
                + "' value='" + replaceSubSeq(replaceSubSeq(encodeJcvAttrs(), "&", "&amp;"), "'", "&#39;") + "' />");

            string loopback = ClientID + "_callBackURL";
            string loopbackUrl = encodeImageSrc(cdLoopBack + "=1");
            output.Write("<input type='hidden' id='" + loopback + "' name='" + loopback
                + "' value='" + loopbackUrl + "' />");

            //
            //Prepare the model
            //
            if (!NumericUtil.IsNullOrEmptyString(_chartModel)) {
                string chartModelVar = this.ClientID + "_chartModel";
                // The chart model is inserted as a raw JavaScript expression, not as a quoted
                // string.
                output.Write("<script type='text/javascript'>window." + chartModelVar + "=" + _chartModel + ";</script>");
            }

            //register the view port changed callback
            string optScript = "<script type='text/javascript'>if (window.JsChartViewer) { var v = JsChartViewer.get('" + ClientID + "');"
                + " if (!v.onViewPortChanged) v.onViewPortChanged = function() { "
                + Page.GetPostBackClientEvent(this, viewPortChanged)
                + "; }};</script>";
            String cbname = ClientID + "_StartUp";
            // The key includes ClientID, so each viewer registers exactly one startup script.
            Page.RegisterStartupScript(cbname, optScript);
        }

        /// <summary>
        /// Streams the chart image to the client.
        /// </summary>
        public void StreamChart()
        {
            // Without an image the response is ended empty.
            if (_img == null) {
                Page.Response.End();
            } else {
                outputChartStream(Page, _img.image);
            }
        }

        //replaces the old sub-sequence with the new sub-sequence in a source string
        private string replaceSubSeq(string src, string oldSubSeq, string newSubSeq)
        {
            if (src == null)
                return "";
            else if (src.IndexOf(oldSubSeq) != -1)
                return src.Replace(oldSubSeq, newSubSeq);
            else
                return src;
        }

        private string senderAndLoopbackJS(string sender, int timeout)
        {
            //reuse the cache id sent by the browser
            if ((_img != null) && !NumericUtil.IsNullOrEmptyString(Page.Request[cachedIdRef]))
                _img.id = Page.Request[cachedIdRef];

            //
            //Prepare the new setting for the JsChartViewer
            //
            configureImage();
            StringBuilder jsoptions = new StringBuilder(1024);
            jsoptions.Append("<body><!--CD_SCRIPT this.decodeState(\"").Append(
                replaceSubSeq(replaceSubSeq(replaceSubSeq(encodeJcvAttrs(), "\\", "\\\\"), "\"", "\\\""),
                ">", "\\x3E")).Append(
                "\");");

            if (!NumericUtil.IsNullOrEmptyString(sender))
            {
                //invoke JavaScript callback to acknowledge the update
                jsoptions.Append("imgObj.onUpdateCompleted=function() {this._jcv.msgBox(\"");
                for(int i = 0; i < sender.Length; i++)
                {
                    char ch = sender[i];
                    switch (ch)
                    {
                        // Only CR, LF, double quote and backslash are escaped, which keeps the
                        // message within one double-quoted JavaScript string.
                        case '\r': jsoptions.Append("\\r"); break;
                        case '\n': jsoptions.Append("\\n"); break;
                        case '\"': jsoptions.Append("\\\""); break;
                        case '\\': jsoptions.Append("\\\\"); break;
                        default: jsoptions.Append(ch); break;
                    }
                }
                jsoptions.Append("\",").Append(timeout).Append(");};");
            }

            // A text map goes into the script and is loaded after the image. An HTML map is
            // appended afterwards as a separate CD_MAP comment.
            bool hasImageMap = !NumericUtil.IsNullOrEmptyString(_imageMap) && hasText(_imageMap);
            if (hasImageMap)
            {
                //updates the image map after the img is loaded
                jsoptions.Append("imgObj.loadImageMap=function(){JsChartViewer.loadMap(this, '").Append(
                    replaceSubSeq(_imageMap, "'", "%27")).Append("');};");
            }

            // With no ImageUrl the browser only applies the new state and keeps its current image.
            if (!NumericUtil.IsNullOrEmptyString(ImageUrl))
                jsoptions.Append("imgBuffer.style.width='").Append(Width).Append("';imgBuffer.style.height='").Append(Height).Append("';"
                    + "imgBuffer.src=\"").Append(replaceSubSeq(ImageUrl, "\"", "%22")).Append("\";");
            else
                //Just a partial update. No need to request a new chart from the server.
                jsoptions.Append("this.onPartialLoad(false);");

            string pendingModel = this.ClientID + "_pending_chartModel";
            jsoptions.Append("window." + pendingModel + "=" + (!NumericUtil.IsNullOrEmptyString(_chartModel) ? _chartModel : "{}") + ";");
            jsoptions.Append(" CD_SCRIPT-->");
            if (!hasImageMap && !NumericUtil.IsNullOrEmptyString(_imageMap))
                jsoptions.Append("<!--CD_MAP " + _imageMap + " CD_MAP-->");
            jsoptions.Append("</body>");

            //
            //return the options
            //
            return jsoptions.ToString();
        }

        /// <summary>
        /// Sends the updated state of the WebChartViewer to the client and ends the response.
        /// </summary>
        /// <param name="msg">The message to show on the client after the update, or null for no message.</param>
        /// <param name="timeout">The time the message is shown.</param>
        public void PartialUpdateChart(string msg, int timeout)
        {
            Page.Response.Charset = "utf-8";
            Page.Response.Write(senderAndLoopbackJS(msg, timeout));
            Page.Response.End();
        }


        /// <summary>
        /// Sends the updated state of the WebChartViewer to the client and ends the response.
        /// </summary>
        /// <param name="msg">The message to show on the client after the update, or null for no message.</param>
        public void PartialUpdateChart(string msg)
        {
            PartialUpdateChart(msg, 0);
        }


        /// <summary>
        /// Sends the updated state of the WebChartViewer to the client and ends the response.
        /// </summary>
        public void PartialUpdateChart()
        {
            PartialUpdateChart(null, 0);
        }

        //
        //Render for design mode
        //
        private void renderForDesignMode(HtmlTextWriter output)
        {
            // The embedded background is extracted once to the temp folder, and the designer is
            // pointed at that local file.
            string tmpDir = Path.Combine(Path.GetTempPath(), "ChartDirector.Web.gif");
            if (!File.Exists(tmpDir))
            {
                Stream data = Assembly.GetExecutingAssembly().GetManifestResourceStream("ChartDirector.chartviewerbg.gif");
                if (data != null)
                {
                    Stream f = new FileStream(tmpDir, FileMode.CreateNew);
                    byte[] buf = new byte[8192];
                    int c;
                    while (0 != (c = data.Read(buf, 0, buf.Length)))
                        f.Write(buf, 0, c);
                    f.Close();
                    data.Close();
                }
            }
            ImageUrl = tmpDir;
        }

        /// <summary>
        /// Check if the given request is a stream request. The page should call StreamChart to output the chart in
        /// response to the request.
        /// </summary>
        /// <param name="p">The current Page object</param>
        /// <returns>True if the request is a stream request. False if otherwise.</returns>
        public static bool IsStreamRequest(Page p)
        { 
            return p.Request[cdDirectStream] != null;
        }

        /// <summary>
        /// Check if the given request is an updateChart or an updateState request.
        /// </summary>
        /// <param name="p">The current Page object</param>
        /// <returns>True if the request is a partial update request. False if otherwise.</returns>
        public static bool IsPartialUpdateRequest(Page p)
        {
            return p.Request[cdPartialUpdate] != null;
        }

        /// <summary>
        /// Returns the client id (HTML tag id) of the viewer that sent a partial update or stream request.
        /// </summary>
        /// <param name="p">The current Page object</param>
        /// <returns>
        /// The client id of the chart viewer that sent the request, or null if the request is neither a partial
        /// update nor a stream request.
        /// </returns>
        public static string GetSenderClientId(Page p)
        {
            string ret = p.Request[cdPartialUpdate];
            if (ret == null)
                ret = p.Request[cdDirectStream];
            return ret;
        }

        //
        // View Port Related Methods
        //

        /// <summary>
        /// After the view port has been changed by mouse drag scrolling, the IsViewPortChangedEvent can be used
        /// in the ASP.NET handler to determine that the view port has changed.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsViewPortChangedEvent
        {
            // This is true only for the request whose posted state carries a non-zero flag.
            get { return (getAttrValue(IS_VIEW_PORT_CHANGED_EVENT, 0) != 0); }
        }

        /// <summary>
        /// Get the post back HREF for manual post back.
        /// </summary>
        public string GetPostBackURL()
        {
            return GetPostBackURL(null);
        }

        /// <summary>
        /// Get the post back HREF for manual post back.
        /// The cookie is extra information to be included in the postback event
        /// </summary>
        public string GetPostBackURL(string cookie)
        {
            string escQueryParam = "{escape_js}{queryParam}{noescape_js}";
            if (cookie != null)
                escQueryParam += "\x1Ecookie=" + cookie;
            return "javascript:" + Page.GetPostBackEventReference(this, escQueryParam);
        }

        /// <summary>
        /// Enable or disable the automatic configuraton of the web page suitable for
        /// JsChartViewer-based interaction, such as mouse over tooltip, zooming and scrolling
        /// The default is true.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableJsViewer
        {
            set { _enableJsViewer = value; }
            get { return _enableJsViewer; }
        }

        //
        //Get the JsChartViewer attributes, creating them if necessary
        //
        private Hashtable getJcvAttrs()
        {
            if (_jcvAttrs == null)
                _jcvAttrs = new Hashtable(40);
            return _jcvAttrs;
        }

        /// <summary>
        /// The custom attributes that will be used with features provided by JsChartViewer for
        /// JavaScript.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        private Hashtable CustomJsAttrs
        {
            get {
                if (_customJsAttrs == null)
                    _customJsAttrs = new Hashtable();
                return _customJsAttrs;
            }
        }

        /// <summary>
        /// Sets a custom attribute to a string value.
        /// </summary>
        /// <param name="a">The attribute name.</param>
        /// <param name="v">The attribute value.</param>
        public void SetCustomAttr(string a, string v)
        {
            CustomJsAttrs[a] = v;
        }

        /// <summary>
        /// Sets a custom attribute to a numerical value.
        /// </summary>
        /// <param name="a">The attribute name.</param>
        /// <param name="v">The attribute value.</param>
        public void SetCustomAttr(string a, double v)
        {
            // Whole numbers within the long range are stored without a decimal part; for example,
            // 3.0 becomes "3". NaN fails the Floor comparison and is stored through ToString.
            if (v == Math.Floor(v) && v <= long.MaxValue && v >= long.MinValue)
                CustomJsAttrs[a] = ((long)v).ToString();
            else
                CustomJsAttrs[a] = v.ToString();
        }

        /// <summary>
        /// Gets a custom attribute value as string.
        /// </summary>
        /// <param name="a">The attribute name.</param>
        /// <returns>The attribute value as a string, or null if attribute is undefined.</returns>
        public string GetCustomAttr(string a)
        {
            object ret = CustomJsAttrs[a];
            if (ret != null)
                return ret.ToString();
            else
                return null;
        }


        //used by serialization
        private string encodeAttr(object attrId, object attrValue)
        {
            if (attrValue is float) attrValue = (double)(float)attrValue;

            // A single '*' marks a number and '**' marks text, so parseAttr can tell the two
            // apart. Integral values are written with a single '*' and read back as double, which
            // means getAttrValue must accept doubles as well as strings.
            if (attrValue is double)
                return attrId.ToString() + "*" + NumericUtil.FormatFixedDefault((double)attrValue);
            else
                return attrId.ToString() + ((attrValue is int) || (attrValue is short) || (attrValue is byte) ? "*" : "**") + attrValue.ToString();
        }

        //used by serialization
        private string encodeAttrCollection(Hashtable map, string sep)
        {
            if ((map == null) || (map.Count == 0))
                return "";

            string[] attrs = new string[map.Count];
            int numAttrs = 0;
            // Null values are left out, and numAttrs counts only what was written, so no empty
            // entries appear in the join.
            foreach(DictionaryEntry d in map) {
                if (d.Value != null)
                    attrs[numAttrs++] = encodeAttr(d.Key, d.Value);
            }

            return string.Join(sep, attrs, 0, numAttrs);
        }

        //used by deserialization
        private string parseAttr(string str, out object data)
        {
            // A missing '*', or a '*' at the very end, yields a null name. int.Parse then throws
            // on that null, and decodeJcvAttrs skips the entry.
            int ix = str.IndexOf('*');
            if (ix == -1 || ix == str.Length - 1){
                data = null;
                return null;
            } else if (str[ix + 1] == '*') {
                data = ((ix > str.Length - 2) ? "" : str.Substring(ix + 2));
            } else {
                data = NumericUtil.ParseDouble(str.Substring(ix + 1));
            }
            return str.Substring(0, ix);
        }

        //used by deserialization
        private void decodeJcvAttrs(string urlattr)
        {
            // Decoding replaces all existing viewer attributes and custom attributes; nothing set
            // before this call survives.
            _jcvAttrs = new Hashtable();
            if (_customJsAttrs != null)
                _customJsAttrs.Clear();
            if (NumericUtil.IsNullOrEmptyString(urlattr))
                return;

            string[] attrs = urlattr.Split('\x1E');
            for(int i = 0; i < attrs.Length; i++)
            {
                try {
                    object data;
                    int attrId = int.Parse(parseAttr(attrs[i], out data));
                    // The reserved id is never stored, whatever value it carries.
                    if (attrId == RESERVED_ATTR)
                        continue;
                    if (attrId == CUSTOM_ATTRS) {
                        string[] customAttrs = ((string)data).Split('\x1F');
                        for(int j = 0; j < customAttrs.Length; j++) {
                            object value;
                            string key = parseAttr(customAttrs[j], out value);
                            // A null key from a malformed custom entry makes the Hashtable throw.
                            // That exception leaves this inner loop, so the remaining custom
                            // entries of this state are skipped.
                            CustomJsAttrs[key] = value;
                        }
                    } else {
                        _jcvAttrs[attrId] = data;
                    }
                } catch (Exception) {
                    //ignore badly formatted data
                }
            }
        }

        /// <summary>
        /// This builds the state string. Entries have the form "id*number" or "id**text" and are
        /// joined by \x1E. Custom attributes travel as a single entry "24**" followed by their own
        /// entries joined by \x1F. For example: "4*0\x1E6*0.5\x1E24**x_min**0\x1Fx_max**100".
        /// </summary>
        private string encodeJcvAttrs()
        {
            //update image info
            setAttr(IS_VIEW_PORT_CHANGED_EVENT, null);
            if (_img != null) {
                setAttr(IMAGE_OPTION_LEVEL, _img.OptionLevel);
                setAttr(IMAGE_TILE_TOP, _img.TileTop);
                setAttr(IMAGE_TILE_WIDTH, _img.TileWidth);
                setAttr(IMAGE_TILE_HEIGHT, _img.TileHeight);
            }
            //build the encoded data
            string attrs1 = encodeAttrCollection(_jcvAttrs, "\x1E");
            string attrs2 = encodeAttrCollection(_customJsAttrs, "\x1F");

            if (!NumericUtil.IsNullOrEmptyString(attrs2)) {
                // No separator is added when there are no viewer attributes, so the string never
                // starts with \x1E.
                attrs1 = attrs1 + ("" == attrs1 ? "" : "\x1E") + CUSTOM_ATTRS + "**" + attrs2;
            }
            return attrs1;
        }

        //used by deserialization
        private object getAttr(int attrId)
        {
            if (_jcvAttrs == null)
                return null;
            else
                return _jcvAttrs[attrId];
        }

        private double getAttrValue(int attrId, double defaultValue)
        {
            object data = getAttr(attrId);

            double ret;
            if (data == null)
                return defaultValue;

            // Values set on the server are doubles, while values decoded from a text entry are
            // strings. If parsing fails, the default is returned.
            try {
                if (data is string)
                    ret = NumericUtil.ParseDouble((string)data);
                else
                    ret = (double)data;
            } catch {
                ret = defaultValue;
            }

            return ret;
        }

        private string getAttrString(int attrId, string defaultValue)
        {
            object data = getAttr(attrId);
            if (data != null)
                return data.ToString();
            else
                return defaultValue;
        }

        private void setAttr(int attrId, double value)
        {
            getJcvAttrs()[attrId] = value;
        }

        private void setAttr(int attrId, string value)
        {
            getJcvAttrs()[attrId] = value;
        }

        /// <summary>
        /// The cursor that appears when the mouse can click to zoom in.
        /// </summary>
        [
        DefaultValue(null),
        Description("The cursor that appears when the mouse can click to zoom in."),
        Category("Zoom and Scroll")
        ]
        public string ZoomInCursor
        {
            get { return getAttrString(ZOOM_IN_CURSOR, null); }
            set { setAttr(ZOOM_IN_CURSOR, value); }
        }

        /// <summary>
        /// The cursor that appears when the mouse can click to zoom out.
        /// </summary>
        [
        DefaultValue(null),
        Description("The cursor that appears when the mouse can click to zoom out."),
        Category("Zoom and Scroll")
        ]
        public string ZoomOutCursor
        {
            get { return getAttrString(ZOOM_OUT_CURSOR, null); }
            set { setAttr(ZOOM_OUT_CURSOR, value); }
        }

        /// <summary>
        /// The cursor that appears when the mouse is in zoom in/out mode, but the zoom in/out
        /// limit has been reached.
        /// </summary>
        [
        DefaultValue(null),
        Description("The cursor that appears when the mouse is in zoom in/out mode, but the zoom in/out limit has been reached."),
        Category("Zoom and Scroll")
        ]
        public string NoZoomCursor
        {
            get { return getAttrString(NO_ZOOM_CURSOR, null); }
            set { setAttr(NO_ZOOM_CURSOR, value); }
        }

        /// <summary>
        /// The cursor that appears when the mouse can drag to scroll.
        /// </summary>
        [
        DefaultValue(null),
        Description("The cursor that appears when the mouse can drag to scroll."),
        Category("Zoom and Scroll")
        ]
        public string ScrollCursor
        {
            get { return getAttrString(SCROLL_CURSOR, null); }
            set { setAttr(SCROLL_CURSOR, value); }
        }

        /// <summary>
        /// The border width of the zoom/scroll region selection box.
        /// </summary>
        [
        DefaultValue(2),
        Description("The border width of the zoom/scroll region selection box."),
        Category("Zoom and Scroll")
        ]
        public int SelectionBorderWidth
        {
            get { return (int)getAttrValue(SELECTION_BORDER_WIDTH, 2); }
            set { setAttr(SELECTION_BORDER_WIDTH, value); }
        }

        /// <summary>
        /// The border color of the zoom/scroll region selection box.
        /// </summary>
        [
        DefaultValue(typeof(Color), "Black"),
        Description("The border color of the zoom/scroll region selection box."),
        Category("Zoom and Scroll")
        ]
        public Color SelectionBorderColor
        {
            get { return ColorTranslator.FromHtml(getAttrString(SELECTION_BORDER_COLOR, "Black")); }
            // The color is stored as HTML color text and parsed back with FromHtml. It defaults to
            // Black.
            set { setAttr(SELECTION_BORDER_COLOR, ColorTranslator.ToHtml(value)); }
        }

        /// <summary>
        /// The current view port left position.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double ViewPortLeft
        {
            set { setAttr(VIEW_PORT_LEFT, value); }
            get { return getAttrValue(VIEW_PORT_LEFT, 0); }
        }

        /// <summary>
        /// The current view port top position.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double ViewPortTop
        {
            set { setAttr(VIEW_PORT_TOP, value); }
            get { return getAttrValue(VIEW_PORT_TOP, 0); }
        }

        /// <summary>
        /// The current view port width.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double ViewPortWidth
        {
            set { setAttr(VIEW_PORT_WIDTH, value); }
            get { return getAttrValue(VIEW_PORT_WIDTH, 1); }
        }

        /// <summary>
        /// The current view port height.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double ViewPortHeight
        {
            set { setAttr(VIEW_PORT_HEIGHT, value); }
            get { return getAttrValue(VIEW_PORT_HEIGHT, 1); }
        }

        /// <summary>
        /// Determines if the mouse is used for scolling or zooming.
        /// </summary>
        [
        DefaultValue(DEFAULT_MOUSE_USAGE),
        Description("Determines if the mouse is used for scolling or zooming."),
        Category("Zoom and Scroll")
        ]
        public WebChartMouseUsage MouseUsage
        {
            get { try { return (WebChartMouseUsage)(int)getAttrValue(MOUSE_USAGE, 0); } catch { return DEFAULT_MOUSE_USAGE; } }
            set { setAttr(MOUSE_USAGE, (int)value); }
        }


        /// <summary>
        /// Determines whether to scroll horizontally or vertically or both for mouse drag scrolling.
        /// </summary>
        [
        DefaultValue(DEFAULT_SCROLL_DIRECTION),
        Description("Determines whether to scroll horizontally or vertically or both for mouse drag scrolling."),
        Category("Zoom and Scroll")
        ]
        public WebChartDirection ScrollDirection
        {
            get { try { return (WebChartDirection)(int)getAttrValue(SCROLL_DIRECTION, 0); } catch { return DEFAULT_SCROLL_DIRECTION; } }
            set { setAttr(SCROLL_DIRECTION, (int)value); }
        }


        /// <summary>
        /// Determines whether to zoom horizontally or vertically or both.
        /// </summary>
        [
        DefaultValue(DEFAULT_ZOOM_DIRECTION),
        Description("Determines whether to zoom horizontally or vertically or both."),
        Category("Zoom and Scroll")
        ]
        public WebChartDirection ZoomDirection
        {
            get { try { return (WebChartDirection)(int)getAttrValue(ZOOM_DIRECTION, 0); } catch { return DEFAULT_ZOOM_DIRECTION; } }
            set { setAttr(ZOOM_DIRECTION, (int)value); }
        }


        /// <summary>
        /// The zoom in ratio for each zoom in mouse click. Should be greater than 1.
        /// </summary>
        [
        DefaultValue(DEFAULT_ZOOM_IN_RATIO),
        Description("The zoom in ratio for each zoom in mouse click. Should be greater than 1."),
        Category("Zoom and Scroll")
        ]
        public double ZoomInRatio
        {
            get { return getAttrValue(ZOOM_IN_RATIO, DEFAULT_ZOOM_IN_RATIO); }
            // Zero and negative ratios are ignored, and the previous value remains.
            set { if (value > 0) setAttr(ZOOM_IN_RATIO, value); }
        }


        /// <summary>
        /// The zoom out ratio for each zoom out mouse click. Should be less than 1.
        /// </summary>
        [
        DefaultValue(DEFAULT_ZOOM_OUT_RATIO),
        Description("The zoom out ratio for each zoom out mouse click. Should be less than 1."),
        Category("Zoom and Scroll")
        ]
        public double ZoomOutRatio
        {
            get { return getAttrValue(ZOOM_OUT_RATIO, DEFAULT_ZOOM_OUT_RATIO); }
            // Zero and negative ratios are ignored, and the previous value remains.
            set { if (value > 0) setAttr(ZOOM_OUT_RATIO, value); }
        }

        /// <summary>
        /// The maximum width of the view port that can be zoomed out to, expressed as a ratio
        /// of the total viewable region.
        /// </summary>
        [
        DefaultValue(1d),
        Description("The maximum width of the view port that can be zoomed out to, expressed as a ratio of the total viewable region."),
        Category("Zoom and Scroll")
        ]
        public double ZoomOutWidthLimit
        {
            get { return getAttrValue(ZOOM_OUT_WIDTH_LIMIT, 1); }
            set { setAttr(ZOOM_OUT_WIDTH_LIMIT, value); }
        }

        /// <summary>
        /// The minimum width of the view port that can be zoomed in to, expressed as a ratio
        /// of the total viewable region.
        /// </summary>
        [
        DefaultValue(DEFAULT_ZOOM_IN_WIDTH_LIMIT),
        Description("The minimum width of the view port that can be zoomed in to, expressed as a ratio of the total viewable region."),
        Category("Zoom and Scroll")
        ]
        public double ZoomInWidthLimit
        {
            get { return getAttrValue(ZOOM_IN_WIDTH_LIMIT, DEFAULT_ZOOM_IN_WIDTH_LIMIT); }
            set { setAttr(ZOOM_IN_WIDTH_LIMIT, value); }
        }


        /// <summary>
        /// The maximum height of the view port that can be zoomed out to, expressed as a ratio
        /// of the total viewable region.
        /// </summary>
        [
        DefaultValue(1d),
        Description("The maximum height of the view port that can be zoomed out to, expressed as a ratio of the total viewable region."),
        Category("Zoom and Scroll")
        ]
        public double ZoomOutHeightLimit
        {
            get { return getAttrValue(ZOOM_OUT_HEIGHT_LIMIT, 1); }
            set { setAttr(ZOOM_OUT_HEIGHT_LIMIT, value); }
        }

        /// <summary>
        /// The minimum height of the view port that can be zoomed in to, expressed as a ratio
        /// of the total viewable region.
        /// </summary>
        [
        DefaultValue(DEFAULT_ZOOM_IN_WIDTH_LIMIT),
        Description("The minimum width of the view port that can be zoomed in to, expressed as a ratio of the total viewable region."),
        Category("Zoom and Scroll")
        ]
        public double ZoomInHeightLimit
        {
            get { return getAttrValue(ZOOM_IN_HEIGHT_LIMIT, DEFAULT_ZOOM_IN_WIDTH_LIMIT); }
            set { setAttr(ZOOM_IN_HEIGHT_LIMIT, value); }
        }

        /// <summary>
        /// The minimum mouse drag distance before it will be treated as a real drag. This avoids
        /// small mouse vibrations from triggering zoom/scroll operations.
        /// </summary>
        [
        DefaultValue(DEFAULT_MIN_DRAG_AMOUNT),
        Description("The minimum mouse drag distance before it will be treated as a real drag. This avoids small mouse vibrations from triggering zoom/scroll operations."),
        Category("Zoom and Scroll")
        ]
        public int MinimumDrag
        {
            get { return (int)getAttrValue(MIN_DRAG_AMOUNT, DEFAULT_MIN_DRAG_AMOUNT); }
            set { setAttr(MIN_DRAG_AMOUNT, value); }
        }

        /// <summary>
        /// Set the value range represented by the horizontal or vertical scroll bar. Both min and max
        /// values must be numbers.
        /// </summary>
        /// <param name="id">The id of the axis whoes full range is to be set.</param>
        /// <param name="minValue">The minimum value represented by the scroll bar.</param>
        /// <param name="maxValue">The maximum value represented by the scroll bar.</param>
        public void setFullRange(string id, double minValue, double maxValue)
        {
            // The range is kept as custom attributes, so it travels to the browser with the state
            // and returns on the next request.
            SetCustomAttr(id + "_min", NumericUtil.FormatFixedDefault(minValue));
            SetCustomAttr(id + "_max", NumericUtil.FormatFixedDefault(maxValue));
        }

        /// <summary>
        /// Set the value range represented by the horizontal or vertical scroll bar. Both min and max
        /// values must be in DateTime format.
        /// </summary>
        /// <param name="id">The id of the axis whoes full range is to be set.</param>
        /// <param name="minValue">The minimum value represented by the scroll bar.</param>
        /// <param name="maxValue">The maximum value represented by the scroll bar.</param>
        public void setFullRange(string id, DateTime minValue, DateTime maxValue)
        {
            // Convert DateTime to chart time values before calling the double version of setFullRange
            setFullRange(id, Chart.CTime(minValue), Chart.CTime(maxValue));
        }

        /// <summary>
        /// Obtains the value at a position in the view port in terms of an axis.
        /// </summary>
        /// <param name="id">The id of the axis to be queried.</param>
        /// <param name="ratio">How much to shift towards maxValue, between 0 and 1.</param>
        /// <param name="isLogScale">True to interpolate on a log scale.</param>
        /// <returns>The value at the ratio between minValue and maxValue.</returns>
        public double getValueAtViewPort(string id, double ratio, bool isLogScale)
        {
            double minValue = NumericUtil.ParseDouble(GetCustomAttr(id + "_min"));
            double maxValue = NumericUtil.ParseDouble(GetCustomAttr(id + "_max"));
            // When the range is unset, both ends parse to the same value and the minimum is
            // returned. The ratio runs from 0 at the minimum to 1 at the maximum. For example,
            // 0.25 on 0 to 100 gives 25, and on a log scale 1/3 on 1 to 1000 gives 10.
            if (minValue == maxValue)
                return minValue;
            if (!isLogScale)
                return minValue + (maxValue - minValue) * ratio;
            else
                return minValue * Math.Pow(Math.Abs(maxValue / minValue), ratio);
        }

        /// <summary>
        /// Obtains the value at a position in the view port in terms of an axis.
        /// </summary>
        /// <param name="id">The id of the axis to be queried.</param>
        /// <param name="ratio">How much to shift towards maxValue, between 0 and 1.</param>
        /// <returns>The value at the ratio between minValue and maxValue.</returns>
        public double getValueAtViewPort(string id, double ratio)
        {
            return getValueAtViewPort(id, ratio, false);
        }

        /// <summary>
        /// Obtains the view port position from a value in a axis.
        /// </summary>
        /// <param name="id">The id of the axis to be queried.</param>
        /// <param name="value">The data point value.</param>
        /// <param name="isLogScale">True to interpolate on a log scale.</param>
        /// <returns>The given data point as a ratio between the axis upper and lower limits.</returns>
        public double getViewPortAtValue(string id, double value, bool isLogScale)
        {
            double minValue = NumericUtil.ParseDouble(GetCustomAttr(id + "_min"));
            double maxValue = NumericUtil.ParseDouble(GetCustomAttr(id + "_max"));
            // This is the inverse of getValueAtViewPort. For example, 25 on 0 to 100 gives 0.25,
            // and 10 on a log scale from 1 to 1000 gives 1/3.
            if (!isLogScale)
                return (value - minValue) / (maxValue - minValue);
            else
                return Math.Log(value / minValue) / Math.Log(maxValue / minValue);
        }

        /// <summary>
        /// Obtains the view port position from a value in a axis on a linear scale.
        /// </summary>
        /// <param name="id">The id of the axis to be queried.</param>
        /// <param name="ratio">The data point value.</param>
        /// <returns>The given data point as a ratio between the axis upper and lower limits.</returns>
        public double getViewPortAtValue(string id, double ratio)
        {
            return getViewPortAtValue(id, ratio, false);
        }

        /// <summary>
        /// Synchronizes the range of a Linear Axis object with the given id. The range of
        /// the Axis object will be kept in sync with the view port as the view port changes
        /// in the viewer. To synchronize a date axis, use syncDateAxisWithViewPort.
        /// </summary>
        /// <param name="id">The id of the axis to be synchronized.</param>
        /// <param name="axis">The linear axis.</param>
        public void syncLinearAxisWithViewPort(string id, Axis axis)
        {
            // The codes 3, 4 and 5 select linear, log and date scaling only within
            // syncAxisWithViewPort.
            syncAxisWithViewPort(axis, id, 3);
        }

        /// <summary>
        /// Synchronizes the range of a Log Axis object with the given id. The range of the 
        /// Axis object will be kept in sync with the view port as the view port changes in the
        /// viewer. To synchronize a date axis, use syncDateAxisWithViewPort.
        /// </summary>
        /// <param name="id">The id of the axis to be synchronized.</param>
        /// <param name="axis">The logarithmic axis.</param>
        public void syncLogAxisWithViewPort(string id, Axis axis)
        {
            syncAxisWithViewPort(axis, id, 4);
        }

        /// <summary>
        /// Synchronizes the range of a Date Axis object with the given id. The range of the 
        /// Axis object will be kept in sync with the view port as the view port changes in the
        /// viewer.
        /// </summary>
        /// <param name="id">The id of the axis to be synchronized.</param>
        /// <param name="axis">The date axis.</param>
        public void syncDateAxisWithViewPort(string id, Axis axis)
        {
            syncAxisWithViewPort(axis, id, 5);
        }

        //an axis waiting to be synchronized with the view port
        private class AxisSyncEntry
        {
            internal Axis Axis;
            internal string AxisId;
            internal AxisSyncEntry(Axis axis, string axisId) { Axis = axis; AxisId = axisId; }
        }

        private void syncAxisWithViewPort(Axis axis, string id, int scaleType)
        {
            double minValue = NumericUtil.ParseDouble(GetCustomAttr(id + "_min"));
            double maxValue = NumericUtil.ParseDouble(GetCustomAttr(id + "_max"));
            // Equal ends mean no full range is known yet.
            if (minValue != maxValue)
            {
                //
                //If the axis range is available, synchronizes it with the viewport immediately.
                //
                bool isVertical = axis.isVertical();
                // The view port top is measured downwards from the top of the plot, while axis
                // values grow upwards, so the vertical case is flipped. For example, top 0.2 and
                // height 0.5 give the ratios 0.3 to 0.8.
                double viewPortTop = isVertical ? 1 - ViewPortTop - ViewPortHeight : ViewPortLeft;
                double viewPortBottom = isVertical ? 1 - ViewPortTop : ViewPortLeft + ViewPortWidth;
                switch(scaleType)
                {
                    case 4: axis.setLogScale(getValueAtViewPort(id, viewPortTop, true), getValueAtViewPort(id, viewPortBottom, true)); break;
                    case 5: axis.setDateScale(getValueAtViewPort(id, viewPortTop), getValueAtViewPort(id, viewPortBottom)); break;
                    default: axis.setLinearScale(getValueAtViewPort(id, viewPortTop), getValueAtViewPort(id, viewPortBottom)); break;
                }
                // Rounding is switched off at both ends so the axis keeps the limits computed from
                // the view port.
                axis.setRounding(false, false);
            }
            else
            {
                //
                //Otherwise, has to wait for the chart to be rendered and then set the full range from the axis.
                //
                _syncAxes.Add(new AxisSyncEntry(axis, id));
            }
        }

        //automatically update the full range if the full range is not set
        private void updateAxisWithViewPort()
        {
            for(int i = 0; i < _syncAxes.Count; ++i)
            {
                AxisSyncEntry entry = (AxisSyncEntry)_syncAxes[i];
                double minValue = NumericUtil.ParseDouble(GetCustomAttr(entry.AxisId + "_min"));
                double maxValue = NumericUtil.ParseDouble(GetCustomAttr(entry.AxisId + "_max"));
                // Only axes whose range is still unknown are derived; a range stored since the
                // entry was added is left alone.
                if (minValue == maxValue)
                {
                    bool isVertical = entry.Axis.isVertical();
                    double viewPortTop = isVertical ? 1 - ViewPortTop - ViewPortHeight : ViewPortLeft;
                    double viewPortZoom = isVertical ? (double)this.ViewPortHeight :  (double)this.ViewPortWidth;
                    minValue = entry.Axis.getMinValue();
                    maxValue = entry.Axis.getMaxValue();
                    // This solves for the full range from the range the axis drew. If the visible
                    // span [a, b] sits at view port ratios [t, t+z], then min = (a(t+z) - bt)/z.
                    // For example, t = 0.25, z = 0.5, a = 10 and b = 20 give min = 5.
                    minValue = (minValue * (viewPortTop + viewPortZoom) - maxValue * viewPortTop) / viewPortZoom;
                    // This must run after the line above, because it uses the new min and the
                    // still unchanged max b. Continuing the example, max = (20 - 0.25*5)/0.75 =
                    // 25, so ratio 0.25 maps to 10 and 0.75 maps to 20 again.
                    maxValue = (maxValue - (1 - viewPortTop - viewPortZoom) * minValue) / (viewPortTop + viewPortZoom);
                    setFullRange(entry.AxisId, minValue, maxValue);
                }
            }
        }

        //
        //The server side cache of chart images and image maps
        //
        private partial class ChartImageCache
        {
            private const int MaxAgeSeconds = 600;
            private const int CleanIntervalSeconds = 10;
            private static readonly string cachePath;
            private static readonly DateTime startTime;
            private static Hashtable images;
            private static DateTime lastCleanTime;
            private static bool useDiskCache;
            internal static bool NoCompression;

            static ChartImageCache()
            {
                cachePath = ConfigurationSettings.AppSettings.Get("ChartDirectorCachePath");
                startTime = DateTime.Now;
                images = new Hashtable();
                lastCleanTime = DateTime.MinValue;
                useDiskCache = false;
                NoCompression = false;
                try
                {
                    // Without a configured path, a cdCache folder under the temp directory is
                    // used. Any failure here sets cachePath to null, which disables all disk
                    // writing and cleaning.
                    if (cachePath == null)
                        cachePath = Path.GetTempPath();
                    cachePath = Path.Combine(cachePath, "cdCache");
                    Directory.CreateDirectory(cachePath);
                    string setting = ConfigurationSettings.AppSettings.Get("ChartDirectorDiskCache");
                    // Any non-empty setting other than "0" turns the option on; a missing or empty
                    // setting leaves it off.
                    useDiskCache = (setting != null && "" != setting) ? "0" != setting : false;
                    setting = ConfigurationSettings.AppSettings.Get("ChartDirectorNoCompression");
                    NoCompression = (setting != null && "" != setting) ? "0" != setting : false;
                }
                catch
                {
                    cachePath = null;
                }
                try
                {
                    RegisterUnloadHandlers();
                }
                catch
                {
                }
            }

            private static void RegisterUnloadHandlers()
            {
                AppDomain.CurrentDomain.DomainUnload += new EventHandler(OnUnload);
                AppDomain.CurrentDomain.ProcessExit += new EventHandler(OnUnload);
            }

            //moves the images still valid in memory to the disk and switches to disk caching
            private static void OnUnload(object sender, EventArgs e)
            {
                // On unload, images that have not yet expired are written to disk and the memory
                // table is emptied. From then on, new images also go to disk.
                if (cachePath != null && !useDiskCache)
                {
                    CleanOldFiles();
                    lock (images)
                    {
                        long now = DateTime.Now.Ticks / TimeSpan.TicksPerSecond;
                        foreach (DictionaryEntry entry in images)
                        {
                            WebImage img = (WebImage)entry.Value;
                            if (img.timeStamp > now)
                                SaveToDisk(img);
                        }
                        images.Clear();
                    }
                }
                // This is set even without a cache path; SaveToDisk then returns at once.
                useDiskCache = true;
            }

            //removes the expired images from memory
            internal static void PruneCache()
            {
                long now = DateTime.Now.Ticks / TimeSpan.TicksPerSecond;
                ArrayList expired = new ArrayList(images.Count);
                foreach (DictionaryEntry entry in images)
                {
                    // The timeStamp is an expiry time in seconds. An entry is dropped once it has
                    // passed, and also when it lies more than MaxAgeSeconds ahead.
                    if (!NumericUtil.IsBetweenDouble(0, ((WebImage)entry.Value).timeStamp - now, MaxAgeSeconds))
                        expired.Add(entry.Key);
                }
                // Keys are collected first and removed afterwards, because a Hashtable cannot be
                // changed while it is being enumerated. Callers must hold the images lock, as
                // AddToCache does.
                for (int i = 0; i < expired.Count; ++i)
                    images.Remove(expired[i]);
            }

            internal static void SaveToDisk(WebImage img)
            {
                if (cachePath == null)
                    return;
                try
                {
                    string dir = Path.GetFullPath(cachePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                        + Path.DirectorySeparatorChar;
                    // The file name comes from the image id, and an id can be taken from the
                    // request's cacheId. The resolved path is therefore accepted only if it lies
                    // inside the cache directory and is not the directory itself.
                    string file = Path.GetFullPath(Path.Combine(dir, img.id));
                    if (!file.StartsWith(dir, StringComparison.OrdinalIgnoreCase) || file.Length == dir.Length)
                        return;
                    // An existing file with the same id is overwritten.
                    Stream f = new FileStream(file, FileMode.Create);
                    f.Write(img.image, 0, img.image.Length);
                    f.Close();
                }
                catch
                {
                }
            }

            //deletes the old files in the cache directory, at most once every few seconds
            internal static void CleanOldFiles()
            {
                bool clean = null != cachePath;
                if (clean)
                {
                    lock (images)
                    {
                        // Cleaning runs at most once every ten seconds. The first call always
                        // cleans, since lastCleanTime starts at MinValue. Abs keeps a clock moved
                        // backwards from blocking cleaning.
                        clean = Math.Abs(DateTime.Now.Subtract(lastCleanTime).TotalSeconds) >= CleanIntervalSeconds;
                        if (clean)
                            lastCleanTime = DateTime.Now;
                    }
                }
                if (clean)
                {
                    try
                    {
                        // The directory scan runs outside the lock. Files created more than
                        // MaxAgeSeconds ago are deleted, and errors are ignored.
                        string[] files = Directory.GetFiles(cachePath);
                        for (int i = 0; i < files.Length; ++i)
                        {
                            string file = files[i];
                            if (Math.Abs(DateTime.Now.Subtract(File.GetCreationTime(file)).TotalSeconds) > MaxAgeSeconds)
                                File.Delete(file);
                        }
                    }
                    catch
                    {
                    }
                }
            }

            //lists the cached images as id|size|timestamp separated by commas
            internal static string SerializeCacheIndex()
            {
                // Each entry is written as id|byte count|expiry seconds, with entries separated by
                // commas.
                lock (images)
                {
                    StringBuilder ret = new StringBuilder();
                    foreach (DictionaryEntry entry in images)
                    {
                        if (ret.Length > 0)
                            ret.Append(',');
                        WebImage img = (WebImage)entry.Value;
                        ret.Append(img.id);
                        ret.Append('|');
                        ret.Append(img.image.Length);
                        ret.Append('|');
                        ret.Append(img.timeStamp);
                    }
                    return ret.ToString();
                }
            }

            internal static void AddToCache(WebImage img)
            {
                lock (images)
                {
                    // An entry with the same id is replaced. Every addition also prunes expired
                    // entries while the lock is held.
                    images[img.id] = img;
                    PruneCache();
                }
                if (useDiskCache)
                {
                    CleanOldFiles();
                    SaveToDisk(img);
                }
            }
        }
    }
}
