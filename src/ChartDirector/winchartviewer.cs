using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using System.ComponentModel;
using ChartDirector.Internal;

namespace ChartDirector
{
	/// <summary>
	/// Summary description for WinChartViewer.
	/// </summary>
	[ToolboxBitmap(typeof(WinChartViewer), "winchartviewericon.png"),
	Description("ChartDirector for .NET WinChartViewer Control"),
	System.Runtime.InteropServices.ComVisible(true)]
	public class WinChartViewer : PictureBox
	{
		const int DEFAULT_PLOTAREA_MOUSE_MARGIN = 5;
		const WinChartMouseUsage DEFAULT_MOUSE_USAGE = WinChartMouseUsage.Default;
		const WinChartDirection DEFAULT_SCROLL_DIRECTION = WinChartDirection.Horizontal;
		const WinChartDirection DEFAULT_ZOOM_DIRECTION = WinChartDirection.Horizontal;
		const double DEFAULT_ZOOM_IN_RATIO = 2;
		const double DEFAULT_ZOOM_OUT_RATIO = 0.5;
		const double DEFAULT_MIN_ZOOM_LIMIT = 0.01;
		const int DEFAULT_MIN_DRAG = 5;

		private IContainer components;
		private ToolTip tooltipControl;
		private BaseChart baseChart;
		private ImageMapIndex imageMapObj;
		private string imageMapContent;
		private string defaultToolTip;

		/// <summary>
		/// 0 = not inside a mouse move event, 1 = inside a mouse move event, 2 = the chart image
		/// needs updating after the event, 3 = the chart image needs updating and repainting.
		/// </summary>
		private int lastChartTag;
		private bool isImageModified;
		private MouseEventArgs lastMouseMove;
		private WinHotSpotEventArgs currentHotSpot;
		private WinHotSpotEventArgs mouseDownHotSpot;
		private bool drawingTooltip;
		private bool isLink;
		private bool isMouseInPlotArea;
		private bool isMouseDragging;
		private bool isMouseMoving;
		private Timer timer;
		private Label label;
		private bool inViewPortChanged;

		#region Coordinate conversion

		/// <summary>
		/// Converts control pixels to image pixels when the image is stretched. Example: a
		/// 600-pixel image in a 300-pixel control maps x 100 to 200. Without an image, the value is
		/// returned unchanged.
		/// </summary>
		private double toImageX(int x)
		{
			if (Image != null)
				return (double)x * (double)Image.Width / Width;
			return x;
		}

		private double toImageY(int y)
		{
			if (Image != null)
				return (double)y * (double)Image.Height / Height;
			return y;
		}

		private double toImageWidth(int width)
		{
			return toImageX(width);
		}

		private double toImageHeight(int height)
		{
			return toImageY(height);
		}

		private int toControlX(int x)
		{
			// This is the inverse of toImageX, rounded to whole pixels.
			if (Image != null)
				return (int)Math.Round((double)x * (double)Width / Image.Width);
			return x;
		}

		private int toControlY(int y)
		{
			if (Image != null)
				return (int)Math.Round((double)y * (double)Height / Image.Height);
			return y;
		}

		private int toControlWidth(int width)
		{
			return toControlX(width);
		}

		private int toControlHeight(int height)
		{
			return toControlY(height);
		}

		#endregion

		#region Public Members

		//
		// Mouse Hot Spot
		//

		/// <summary>
		/// The event handler called when the mouse enters a hot spot. 
		/// </summary>
		[Category("Mouse"), 
		Description("Occurs when the mouse enters a hot spot.")]
        public event WinHotSpotEventHandler MouseEnterHotSpot;

		/// <summary>
		/// Called when the mouse enters a hot spot. This method provides the default behavior
		/// to trigger the MouseEnterHotSpot event handler.
		/// </summary>
		/// <param name="e">The WinHotSpotEventArgs object containing the event details.</param>
        protected virtual void OnMouseEnterHotSpot(WinHotSpotEventArgs e)
        {
            string tooltipText = (string)e["title"];
            // An empty or missing title shows no tip. Leaving the spot then restores the default
            // tip only if one was drawn.
            drawingTooltip = (tooltipText != null) && (tooltipText != "");
            if (drawingTooltip)
                ShowToolTip(tooltipText);

            string url = (string)e["path"];
            // A path that starts with '~' does not count as a link, so the hot spot cursor is not
            // shown for it.
            isLink = (url != null) && (url != "") && (url[0] != '~');

            if (MouseEnterHotSpot != null)
                MouseEnterHotSpot(this, e);
        }

		/// <summary>
		/// The event handler called when the mouse is moved when on a hot spot.
		/// </summary>
		[Category("Mouse"), 
		Description("Occurs when the mouse moves on a hot spot.")]
		public event WinHotSpotEventHandler MouseMoveHotSpot;

		/// <summary>
		/// Called when the mouse moves on a hot spot. This method provides the default behavior
		/// to trigger the MouseMoveHotSpot event handler.
		/// </summary>
		/// <param name="e">The WinHotSpotEventArgs object containing the event details.</param>
		protected virtual void OnMouseMoveHotSpot(WinHotSpotEventArgs e)
		{
			if (MouseMoveHotSpot != null)
				MouseMoveHotSpot(this, e);
		}

		/// <summary>
		/// The event handler called when the mouse remains inside a hot spot for the
		/// the period of time specified in SystemInformation.MouseHoverTime.
		/// </summary>
		[Category("Mouse"), 
		Description("Occurs when the mouse remains stationary inside a hot sport for an amount of time.")]
		public event WinHotSpotEventHandler MouseHoverHotSpot;

		/// <summary>
		/// Called when the mouse remains inside a hot spot for the period of time 
		/// specified in SystemInformation.MouseHoverTime.
		/// </summary>
		/// <param name="e">The WinHotSpotEventArgs object containing the event details.</param>
		protected virtual void OnMouseHoverHotSpot(WinHotSpotEventArgs e)
		{
			if (MouseHoverHotSpot != null)
				MouseHoverHotSpot(this, e);
		}

		/// <summary>
		/// The event handler called when the mouse leaves a hot spot.
		/// </summary>
		[Category("Mouse"), 
		Description("Occurs when the mouse leaves a hot spot.")]
		public event WinHotSpotEventHandler MouseLeaveHotSpot;

		/// <summary>
		/// Called when the mouse leaves a hot spot. This method provides the default behavior
		/// to trigger the MouseLeaveHotSpot event handler.
		/// </summary>
		/// <param name="e">The WinHotSpotEventArgs object containing the event details.</param>
		protected virtual void OnMouseLeaveHotSpot(WinHotSpotEventArgs e)
		{
			if (drawingTooltip)
				ShowToolTip(getDefaultToolTipText());
			isLink = false;

			if (MouseLeaveHotSpot != null)
				MouseLeaveHotSpot(this, e);
		}

		/// <summary>
		/// The event handler called when a mouse button is released while the mouse cursor is
		/// over a hot spot on the control.
		/// </summary>
		[Category("Mouse"), 
		Description("Occurs when a mouse button is released on a hot spot.")]
		public event WinHotSpotEventHandler MouseUpHotSpot;

		/// <summary>
		/// Called when a mouse button is released while the mouse cursor is over a hot spot on
		/// the control. This method provides the default behavior to trigger the MouseUpHotSpot
		/// event.
		/// </summary>
		/// <param name="e">The WinHotSpotEventArgs object containing the event details.</param>
		protected virtual void OnMouseUpHotSpot(WinHotSpotEventArgs e)
		{
			if (MouseUpHotSpot != null)
				MouseUpHotSpot(this, e);
		}

		/// <summary>
		/// The event handler called when the mouse cursor is over a hot spot and a mouse button is
		/// pressed.
		/// </summary>
		[Category("Mouse"), 
		Description("Occurs when a mouse button is pressed on a hot spot.")]
		public event WinHotSpotEventHandler MouseDownHotSpot;

		/// <summary>
		/// Called when the mouse cursor is over a hot spot and a mouse button is pressed. This method
		/// provides the default behavior to trigger the MouseDownHotSpot event.
		/// </summary>
		/// <param name="e">The WinHotSpotEventArgs object containing the event details.</param>
		protected virtual void OnMouseDownHotSpot(WinHotSpotEventArgs e)
		{
			if (MouseDownHotSpot != null)
				MouseDownHotSpot(this, e);
		}

        /// <summary>
        /// The event handler called when a hot spot is clicked.
        /// </summary>
        [Category("Action"),
        Description("Occurs when a hot spot is clicked.")]
        public event WinHotSpotEventHandler ClickHotSpot;

        /// <summary>
        /// Called when a hot spot is clicked.
        /// </summary>
        /// <param name="e">The WinHotSpotEventArgs object containing the event details.</param>
        protected virtual void OnClickHotSpot(WinHotSpotEventArgs e)
        {
            if (ClickHotSpot != null)
                ClickHotSpot(this, e);
        }

        /// <summary>
        /// The event handler called when a hot spot is double-clicked.
        /// </summary>
        [Category("Action"),
        Description("Occurs when a hot spot is double-clicked.")]
        public event WinHotSpotEventHandler DoubleClickHotSpot;

        /// <summary>
        /// Called when a hot spot is double-clicked.
        /// </summary>
        /// <param name="e">The WinHotSpotEventArgs object containing the event details.</param>
        protected virtual void OnDoubleClickHotSpot(WinHotSpotEventArgs e)
        {
            if (DoubleClickHotSpot != null)
                DoubleClickHotSpot(this, e);
        }

        /// <summary>
        /// Determines how the image chart is sized within the WinChartViewer.
        /// WinChartViewer implements SizeMode and Image as the other properties are
        /// used for other purposes in WinChartViewer.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public PictureBoxSizeMode SizeMode
		{
			get {return base.SizeMode;}
			set {base.SizeMode=value;}
		}

		/// <summary>
		/// The image being displayed in the viewer. WinChartViewer implements SizeMode
		/// and Image as the other properties are used for other purposes in WinChartViewer.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public Image Image
		{
			get {return base.Image;}
			set 
			{
				// The size mode is applied before the image is assigned, so the new image is shown
				// with the intended mode.
				adjustChartSizeMode();
				// This marks the image as changed until the next paint, which clears the flag. The
				// throttle timer and updateViewPort read it.
				isImageModified = true;
				base.Image = value;
			}
		}

		/// <summary>
		/// Applies the ChartSizeMode to the underlying picture box size mode.
		/// </summary>
		private void adjustChartSizeMode()
		{
			if (ChartSizeMode == WinChartSizeMode.AutoSize)
			{
				if (SizeMode != PictureBoxSizeMode.AutoSize)
					SizeMode = PictureBoxSizeMode.AutoSize;
			}
			else if ((ChartSizeMode == WinChartSizeMode.StretchImage) && (SizeMode != PictureBoxSizeMode.StretchImage))
				SizeMode = PictureBoxSizeMode.StretchImage;
		}

		/// <summary>
		/// The BaseChart being displayed inside the viewer.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BaseChart Chart
		{
			get
			{
				return baseChart;
			}

			set
			{
				baseChart = value;
				if (baseChart != null)
				{
					// The old image map is cleared, so hot spots from a previous chart do not
					// apply to the new image.
					ImageMap = null;
					adjustForAttachedChart(baseChart);
					// Inside a mouse move the image is not built right away. The chart is only
					// prepared here, and the image is rebuilt when the event ends.
					if (lastChartTag != 0)
						baseChart.makeChart3();
				}

				// Outside a mouse move the image is rebuilt now. Inside one, an image update is
				// requested without lowering a pending repaint request (3).
				if (lastChartTag == 0)
					updateChartImage();
				else if (lastChartTag < 2)
				    lastChartTag = 2;
			}
		}

		/// <summary>
		/// Load the Chart object into the WinChartViewer.
		/// </summary>
		private void updateChartImage()
		{
			if (baseChart != null)
			{
				Image = baseChart.makeImage();
				chartPlotAreaLeftX = (int)baseChart.getProperty(516);
				chartPlotAreaTopY = (int)baseChart.getProperty(520);
				// The chart gives the plot area edges. Width and height are the right or bottom
				// edge minus the left or top edge.
				chartPlotAreaWidth = (int)baseChart.getProperty(518) - chartPlotAreaLeftX;
				chartPlotAreaHeight = (int)baseChart.getProperty(514) - chartPlotAreaTopY;
			}
		}

		/// <summary>
		/// Controls how the chart image is resized within the WinChartViewer.
		/// </summary>
		[DefaultValue(WinChartSizeMode.AutoSize), 
        Category("Behavior"),
		Description("Controls how the chart image is to be fitted inside the chart viewer")]
		public WinChartSizeMode ChartSizeMode
		{
			get
			{
				return chartSizeMode;
			}
			set
			{
				chartSizeMode = value;
			}
		}

		/// <summary>
		/// The ImageMap for the chart.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ImageMap
		{
			get
			{
				return imageMapContent;
			}
			set
			{
				imageMapContent = value;
                if (value == null)
                    imageMapObj = null;
                else
				    imageMapObj = new ImageMapIndex(value);
			}
		}

		/// <summary>
		/// Gets or sets the tool tip text to be displayed when the mouse pointer moves away from
		/// all hot or active spots on the chart.
		/// </summary>
		[DefaultValue(null), 
        Category("Tool Tip"),
		Description("The default tool tip for the chart.")]
		public string DefaultToolTip
		{
			get
			{
				return defaultToolTip;
			}
			set
			{
				defaultToolTip = value;
			}
		}

		/// <summary>
		/// Sets the values of AutoPopDelay, InitialDelay and ReshowDelay to the appropriate values.
		/// </summary>
		[DefaultValue(500),
        Category("Tool Tip"), RefreshProperties(RefreshProperties.Repaint),
		Description("Sets the values of AutoPopDelay, InitialDelay and ReshowDelay to the appropriate values.")]
		public int AutomaticDelay
		{
			get
			{
				return tooltipControl.AutomaticDelay;
			}
			set
			{
				tooltipControl.AutomaticDelay = value;
				// The derived delays are copied back through the properties so the designer shows
				// them.
				AutoPopDelay = tooltipControl.AutoPopDelay;
				InitialDelay = tooltipControl.InitialDelay;
				ReshowDelay = tooltipControl.ReshowDelay;
			}
		}

	    /// <summary>
	    /// Determines the length of time the tool tip window remains visible if the pointer is stationary
	    /// inside a tool tip region.
	    /// </summary>
	    [Category("Tool Tip"), RefreshProperties(RefreshProperties.Repaint),
	    Description("Determines the length of time the tool tip window remains visible if the pointer is stationary inside a tool tip region.")]
		public int AutoPopDelay
	    {
		    get
		    {
				return tooltipControl.AutoPopDelay;
		    }
		    set
		    {
				tooltipControl.AutoPopDelay = value;
		    }
	    }

        public bool ShouldSerializeAutoPopDelay()
        {
            // AutomaticDelay sets AutoPopDelay to 10x, InitialDelay to 1x and ReshowDelay to 1/5
            // of its value. Example: 500 gives 5000, 500 and 100. The delays are saved only if
            // they differ from these derived values.
            return tooltipControl.AutoPopDelay != (tooltipControl.AutomaticDelay * 10)
                || tooltipControl.InitialDelay != tooltipControl.AutomaticDelay
                || tooltipControl.ReshowDelay != (tooltipControl.AutomaticDelay / 5);
        }

	    /// <summary>
	    /// Determines the length of time the pointer must remain stationary with a tool tip
	    /// region before the tool tip window appears.
	    /// </summary>
	    [Category("Tool Tip"), RefreshProperties(RefreshProperties.Repaint),
	    Description("Determines the length of time the pointer must remain stationary with a tool tip region before the tool tip window appears.")]
		public int InitialDelay
	    {
		    get
		    {
				return tooltipControl.InitialDelay;
		    }
		    set
		    {
				tooltipControl.InitialDelay = value;
		    }
	    }

        public bool ShouldSerializeInitialDelay()
        {
            return ShouldSerializeAutoPopDelay();
        }

	    /// <summary>
	    /// Determines the length of time it takes for subsequent tool tip windows to appear as the pointer
	    /// moves from one tool tip region to another.
	    /// </summary>
	    [Category("Tool Tip"), RefreshProperties(RefreshProperties.Repaint),
	    Description("Determines the length of time it takes for subsequent tool tip windows to appear as the pointer moves from one tool tip region to another.")]
		public int ReshowDelay
	    {
		    get
		    {
				return tooltipControl.ReshowDelay;
		    }
		    set
		    {
				tooltipControl.ReshowDelay = value;
		    }
	    }

        public bool ShouldSerializeReshowDelay()
        {
            return ShouldSerializeAutoPopDelay();
        }

		/// <summary>
		/// Queries the hot spot at the given (x, y) location, which is measured relative to the left/top
        /// corner of the chart viewer (not the chart) in control coordinates.
		/// </summary>
		/// <param name="x">The x coordinate.</param>
		/// <param name="y">The y coordinate.</param>
		/// <returns>The Hashtable that describes the hot spot, or null if there is no hot spot at the 
		/// given location.</returns>
		public Hashtable GetHotSpot(int x, int y)
		{
			// Hot spots are stored in image coordinates, so the point is converted and rounded
			// first.
			if (imageMapObj == null)
				return null;
			else
				return imageMapObj.getHotSpot((int)Math.Round(toImageX(x)),
					(int)Math.Round(toImageY(y)));
		}

        /// <summary>
        /// Shows a custom tooltip on the location of the mouse cursor.
        /// </summary>
		public void ShowToolTip(string text)
		{
			// The text is cleared first so that setting it again re-shows the tip, even when the
			// text has not changed.
			tooltipControl.SetToolTip(this, null);
			tooltipControl.SetToolTip(this, text);
		}
		#endregion

        #region Internal Code

        //init component from vs.net designer
		void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			tooltipControl = new ToolTip(components);
			timer = new Timer(components);
			label = new Label();
			timer.Tick += new System.EventHandler(this.TimerEventProcessor);

			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// label
			// 
			this.label.BackColor = System.Drawing.Color.Transparent;
			this.label.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label.Location = new System.Drawing.Point(445, 16);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(100, 23);
			this.label.TabIndex = 0;
			this.label.Text = "ChartDirector Chart Viewer";
			this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}

		private WinChartSizeMode chartSizeMode = WinChartSizeMode.AutoSize;
		private Cursor hotSpotCursor = Cursors.Default;
		private Cursor defaultCursor = Cursors.Default;
		private Cursor zoomInCursor;
		private Cursor zoomOutCursor;
		private Cursor noZoomCursor;
		private Cursor scrollCursor;
    
		//
		// Plot area position in image coordinates
		//
		private int chartPlotAreaLeftX=-1;
		private int chartPlotAreaTopY=-1;
		private int chartPlotAreaWidth=-1;
		private int chartPlotAreaHeight=-1;

		//
		// Zooming and Scrolling
		//

		private int selectionBorderWidth = 2;
		private Color selectionBorderColor = Color.Black;
		private bool clipSelectionRect = true;

		private Label selectionIndicatorTop;
		private Label selectionIndicatorBottom;
		private Label selectionIndicatorLeft;
		private Label selectionIndicatorRight;

		public WinChartViewer()
		{
			InitializeComponent();
			SizeMode = PictureBoxSizeMode.StretchImage;
			this.Width = 300;
			this.Height = 200;
			this.Controls.Add(label);
			layoutLabel();
			this.CreateControl();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			//
			// Ignore repeated mouse move events with identical parameters
			//
			MouseEventArgs last = lastMouseMove;
			// Duplicate move events with identical arguments are dropped, so handlers and chart
			// rebuilds do not run twice for one position.
			if ((last != null) && (last.X == e.X) && (last.Y == e.Y) && (last.Button == e.Button) &&
				(last.Clicks == e.Clicks) && (last.Delta == e.Delta))
				return;
			lastMouseMove = e;

			// While lastChartTag is nonzero, updateDisplay only records the request. The image is
			// then rebuilt once after all handlers run (2 or more), and repainted if 3.
			lastChartTag = 1;
			// During a drag the mouse counts as in the plot area even outside it, so dragging
			// continues beyond the edge.
			isMouseInPlotArea = isMouseDragging || isInPlotArea(e.X, e.Y);
			if (isMouseInPlotArea && isMouseDragging)
				mouseTrackingDrag(e);

			OnMouseMoveChart(e);

			if (lastChartTag > 1)
				updateChartImage();
			if (lastChartTag > 2)
				this.Update();
			lastChartTag = 0;

			Hashtable hotSpot = GetHotSpot(e.X, e.Y);
			if (hotSpot == null)
			{
				if (currentHotSpot != null)
				{
					OnMouseLeaveHotSpot(currentHotSpot);
					currentHotSpot = null;
				}
			}
			else
			{
				WinHotSpotEventArgs args = new WinHotSpotEventArgs(e, hotSpot);
				if (currentHotSpot == null)
					OnMouseEnterHotSpot(args);
				else if ((object)currentHotSpot.GetAttrValues() != (object)hotSpot)
				{
					OnMouseLeaveHotSpot(currentHotSpot);
					OnMouseEnterHotSpot(args);
				}
				OnMouseMoveHotSpot(args);
				currentHotSpot = args;
			}

			// The cursor is chosen last, after hot spot handlers have updated isLink.
			base.Cursor = getCurrentCursor(e);
		}

		/// <summary>
		/// Test if the control is currently processing a mouse move event.
		/// </summary>
		public bool IsInMouseMoveEvent
		{
			get { return lastChartTag != 0; }
		}

		/// <summary>
		/// The tool tip shown when the mouse is not on any hot spot.
		/// </summary>
		private string getDefaultToolTipText()
		{
			string text = "Created with ChartDirector (unregistered)";
			try
			{
				// When the check passes, only the user tip is shown. A thrown exception shows its
				// text as the tip instead.
				if (DrawArea.EnsureLicense())
					return DefaultToolTip;
			}
			catch (Exception ex)
			{
				return ex.ToString();
			}

			if ((DefaultToolTip != null) && (DefaultToolTip != ""))
				text = DefaultToolTip + "\n" + text;
			return text;
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			ShowToolTip(getDefaultToolTipText());
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			updateDisplay("mouseleave");
			lastMouseMove = null;
			if (currentHotSpot != null)
			{
				OnMouseLeaveHotSpot(currentHotSpot);
				currentHotSpot = null;
			}
			if (isMouseInPlotArea)
				isMouseInPlotArea = false;
			OnMouseLeaveChart(e);
			base.OnMouseLeave(e);
		}

		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			if (currentHotSpot != null)
				OnMouseHoverHotSpot(currentHotSpot);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			Hashtable hotSpot = GetHotSpot(e.X, e.Y);
			if (hotSpot != null)
				OnMouseUpHotSpot(new WinHotSpotEventArgs(e, hotSpot));

			if (isMouseDragging)
			{
				isMouseDragging = false;
				mouseTrackingUp(e);
			}
			base.OnMouseUp(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (isInPlotArea(e.X, e.Y))
			{
				isMouseDragging = true;
				mouseTrackingDown(e);
			}

			Hashtable hotSpot = GetHotSpot(e.X, e.Y);
			if (hotSpot != null)
			{
				mouseDownHotSpot = new WinHotSpotEventArgs(e, hotSpot);
				OnMouseDownHotSpot(mouseDownHotSpot);
			}
			else
				mouseDownHotSpot = null;
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			// A release that ended a scroll does not count as a hot spot click.
			if ((mouseDownHotSpot != null) && !isMouseMoving)
				OnClickHotSpot(mouseDownHotSpot);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			if (mouseDownHotSpot != null)
				OnDoubleClickHotSpot(mouseDownHotSpot);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			layoutLabel();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// The modified flag is cleared on every paint, so the timer repaints only images that
			// are not yet shown.
			isImageModified = false;
			if ((this.Site != null) && this.Site.DesignMode)
			{
				layoutLabel();
				SizeMode = PictureBoxSizeMode.StretchImage;
				if (base.Image == null)
				{
					// In the designer, an embedded background is shown when no image is set.
					Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("ChartDirector.chartviewerbg.gif");
					if (s != null)
					{
						base.Image = Image.FromStream(s);
						s.Close();
					}
				}
			}
			else
				adjustChartSizeMode();
			base.OnPaint(e);
		}

		/// <summary>
		/// Shows the designer label covering the whole control in design mode only.
		/// </summary>
		private void layoutLabel()
		{
			// The label is visible only in design mode, where it covers the whole control.
			label.Visible = (this.Site != null) && this.Site.DesignMode;
			if (label.Visible)
			{
				label.Width = this.Width;
				label.Height = this.Height;
				label.Left = 0;
				label.Top = 0;
			}
		}

		[Category("Appearance"),
		DefaultValue(typeof(Cursor), "Default"),
		Description("The default cursor that appears when the mouse passes over the control.")]
		public override Cursor Cursor
		{
			get { return base.Cursor; }
			// Setting the cursor also records it as the default, so getCurrentCursor can restore
			// it after hot spots.
			set { base.Cursor = defaultCursor = value; }
		}

		[Category("Appearance"),
		DefaultValue(typeof(Cursor), "Default"),
		Description("The cursor that appears when the mouse passes over a clickable hot spot.")]
		public Cursor HotSpotCursor
		{
			get { return hotSpotCursor; }
			set { hotSpotCursor = value; }
		}

		[Category("Zoom and Scroll"),
		DefaultValue(null),
		Description("The cursor that appears when the mouse can click to zoom in.")]
		public Cursor ZoomInCursor
		{
			get { return zoomInCursor; }
			set { zoomInCursor = value; }
		}

		[Category("Zoom and Scroll"),
		DefaultValue(null),
		Description("The cursor that appears when the mouse can click to zoom out.")]
		public Cursor ZoomOutCursor
		{
			get { return zoomOutCursor; }
			set { zoomOutCursor = value; }
		}

		[Category("Zoom and Scroll"),
		DefaultValue(null),
		Description("The cursor that appears when the mouse is in zoom in/out mode, but the zoom in/out limit has been reached.")]
		public Cursor NoZoomCursor
		{
			get { return noZoomCursor; }
			set { noZoomCursor = value; }
		}

		[Category("Zoom and Scroll"),
		DefaultValue(null),
		Description("The cursor that appears when the mouse can drag to scroll.")]
		public Cursor ScrollCursor
		{
			get { return scrollCursor; }
			set { scrollCursor = value; }
		}

		/// <summary>
		/// Loads a cursor from the embedded resources.
		/// </summary>
		private Cursor loadCursor(string name)
		{
			Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("ChartDirector." + name);
			if (s == null)
				return null;
			Cursor ret = new Cursor(s);
			s.Close();
			return ret;
		}

		/// <summary>
		/// Returns the given cursor, loading the built-in one if it is not set.
		/// </summary>
		private Cursor getCursor(ref Cursor c, string resourceName)
		{
			// A cursor that is unset or set to Default falls back to the built-in resource cursor.
			// A missing resource gives null.
			if ((c == null) || (c == Cursors.Default))
				c = loadCursor(resourceName);
			return c;
		}

		/// <summary>
		/// Determines the cursor to show for the current mouse state.
		/// </summary>
		private Cursor getCurrentCursor(MouseEventArgs e)
		{
			if (isMouseMoving)
			{
				// A user-set scroll cursor wins. Otherwise a stock cursor is chosen that matches
				// the scroll direction.
				if ((scrollCursor != null) && (scrollCursor != Cursors.Default))
					return scrollCursor;

				switch (scrollDirection)
				{
					case WinChartDirection.Horizontal:
						return Cursors.NoMoveHoriz;
					case WinChartDirection.Vertical:
						return Cursors.NoMoveVert;
					default:
						return Cursors.NoMove2D;
				}
			}

			if (isMouseInPlotArea)
			{
				switch (mouseUsage)
				{
					case WinChartMouseUsage.ZoomIn:
						if (isZoomIn())
							return getCursor(ref zoomInCursor, "zoomin.cur");
						return getCursor(ref noZoomCursor, "nozoom.cur");

					case WinChartMouseUsage.ZoomOut:
						if (isZoomOut())
							return getCursor(ref zoomOutCursor, "zoomout.cur");
						return getCursor(ref noZoomCursor, "nozoom.cur");
				}
			}

			return isLink ? hotSpotCursor : defaultCursor;
		}

		/// <summary>
		/// Tests if the given control coordinates are inside the plot area.
		/// </summary>
		private bool isInPlotArea(int x, int y)
		{
			// The plot area is in image coordinates, so the mouse point is converted before the
			// test.
			return NumericUtil.IsBetweenDouble(chartPlotAreaLeftX, toImageX(x), chartPlotAreaLeftX + chartPlotAreaWidth) &&
				NumericUtil.IsBetweenDouble(chartPlotAreaTopY, toImageY(y), chartPlotAreaTopY + chartPlotAreaHeight);
		}

		[Category("Zoom and Scroll"),
		DefaultValue(2),
		Description("The border width of the zoom/scroll region selection box.")]
		public int SelectionBorderWidth
		{
			get { return selectionBorderWidth; }
			set
			{
				selectionBorderWidth = value;
				if (selectionIndicatorTop != null)
				{
					selectionIndicatorTop.Height = selectionIndicatorBottom.Height = selectionBorderWidth;
					selectionIndicatorLeft.Width = selectionIndicatorRight.Width = selectionBorderWidth;
					selectionIndicatorBottom.Top = selectionIndicatorTop.Top +
						selectionIndicatorLeft.Height - selectionIndicatorBottom.Height + 1;
					selectionIndicatorRight.Left = selectionIndicatorLeft.Left +
						selectionIndicatorTop.Width - selectionIndicatorRight.Width + 1;
				}
			}
		}

		[Category("Zoom and Scroll"),
		DefaultValue(typeof(Color), "Black"),
		Description("The border color of the zoom/scroll region selection box.")]
		public Color SelectionBorderColor
		{
			get { return selectionBorderColor; }
			set
			{
				selectionBorderColor = value;
				if (selectionIndicatorTop != null)
					selectionIndicatorTop.BackColor = selectionIndicatorBottom.BackColor =
						selectionIndicatorLeft.BackColor = selectionIndicatorRight.BackColor = selectionBorderColor;
			}
		}

		[Category("Zoom and Scroll"),
		DefaultValue(true),
		Description("Determines whether to clip the selection box to the control or not.")]
		public bool ClipSelectionRect
		{
			get { return clipSelectionRect; }
			set { clipSelectionRect = value; }
		}

		/// <summary>
		/// The event handler called when the selection area of the WinChartViewer is changed.
		/// The selection area is used for zooming.
		/// </summary>
		[Category("Zoom and Scroll"),
		Description("Occurs when the selection rectangle is changed.")]
		public event WinSelectionEventHandler SelectionChanged;

		/// <summary>
		/// Called when the selection area of the WinChartViewer is changed. This method provides
		/// the default behavior to trigger the SelectionChanged event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnSelectionChanged(WinSelectionEventArgs e)
		{
			if (SelectionChanged != null)
				SelectionChanged(this, e);
		}

		private void createSelectionIndicator()
		{
			selectionIndicatorTop = createOneSelectionIndicator(true);
			selectionIndicatorBottom = createOneSelectionIndicator(true);
			selectionIndicatorLeft = createOneSelectionIndicator(false);
			selectionIndicatorRight = createOneSelectionIndicator(false);
		}

		private Label createOneSelectionIndicator(bool isHorizontal)
		{
			Label r = new Label();
			r.BackColor = selectionBorderColor;
			r.Visible = false;
			// Horizontal bars start 1 pixel wide and vertical bars 1 pixel tall.
			// setSelectionIndicatorPosition sets their real length.
			r.Size = new Size(isHorizontal ? 1 : selectionBorderWidth,
				isHorizontal ? selectionBorderWidth : 1);
			if (clipSelectionRect)
				this.Controls.Add(r);
			else
			{
				// Unclipped indicators are placed on the top-level control and brought to the
				// front, so they can extend past this control's edges.
				this.TopLevelControl.Controls.Add(r);
				r.BringToFront();
			}
			return r;
		}

		private void setSelectionIndicatorPosition(MouseEventArgs mouse, int x, int y, 
			int width, int height)
		{
			if (selectionIndicatorTop == null)
				createSelectionIndicator();

            if (SelectionChanged != null)
            {
                // This gives the view port fraction per control pixel. Example: width 0.5 over a
                // 250-pixel plot is 0.002 per pixel.
                double xScale = viewPortWidth / toControlWidth(chartPlotAreaWidth);
                double yScale = viewPortHeight / toControlHeight(chartPlotAreaHeight);
                double left = viewPortLeft + (x - toControlX(chartPlotAreaLeftX)) * xScale;
                double top = viewPortTop + (y - toControlY(chartPlotAreaTopY)) * yScale;
                double w = width * xScale;
                double h = height * yScale;
                OnSelectionChanged(new WinSelectionEventArgs(mouse, true, left, top, w, h));
            }

			//
			// Convert to the coordinates of the parent of the selection indicators
			//
			Control c = this;
			// The offsets of each control are added until reaching the indicators' parent. That
			// parent is this control when clipped, or the top-level form otherwise.
			for (; c != null && c != selectionIndicatorTop.Parent; c = c.Parent)
			{
				x += c.Left;
				y += c.Top;
			}

			selectionIndicatorTop.Left = selectionIndicatorBottom.Left = 
				selectionIndicatorLeft.Left = x;
			selectionIndicatorRight.Top = selectionIndicatorLeft.Top = 
				selectionIndicatorTop.Top = y;
			selectionIndicatorTop.Width = selectionIndicatorBottom.Width = width;
			selectionIndicatorLeft.Height = selectionIndicatorRight.Height = height;

			// The bottom bar sits at top + height - thickness + 1. Example: top 10, height 100,
			// thickness 2 puts it at 109.
			selectionIndicatorBottom.Top = selectionIndicatorTop.Top +
				selectionIndicatorLeft.Height - selectionIndicatorBottom.Height + 1;
			selectionIndicatorRight.Left = selectionIndicatorLeft.Left +
				selectionIndicatorTop.Width - selectionIndicatorRight.Width + 1;
		}

		private void updateSelectionIndicator(MouseEventArgs mouse, bool targetState)
		{
			// The bars are created lazily, and only when they are about to be shown.
			if (targetState && selectionIndicatorTop == null)
				createSelectionIndicator();

			// A closing SelectionChanged is raised only if a selection was actually visible.
			if (SelectionChanged != null && !targetState &&
				(selectionIndicatorTop != null) && (selectionIndicatorTop.Visible))
				OnSelectionChanged(new WinSelectionEventArgs(mouse, false, 0, 0, 1, 1));

			if  (selectionIndicatorTop != null)
				selectionIndicatorLeft.Visible = selectionIndicatorRight.Visible =
					selectionIndicatorTop.Visible = selectionIndicatorBottom.Visible = targetState;
		}

		#endregion

        #region Public members (PlotAreaChanged)

        private int plotAreaMouseLeftMargin = DEFAULT_PLOTAREA_MOUSE_MARGIN;
        private int plotAreaMouseRightMargin = DEFAULT_PLOTAREA_MOUSE_MARGIN;
        private int plotAreaMouseTopMargin = DEFAULT_PLOTAREA_MOUSE_MARGIN;
        private int plotAreaMouseBottomMargin = DEFAULT_PLOTAREA_MOUSE_MARGIN;

        /// <summary>
        /// Sets the margins around the plot area for MouseMovePlotArea and MouseLeavePlotArea
        /// event triggering.
        /// </summary>
        /// <param name="margin">The margin around the plot area.</param>
        public void setPlotAreaMouseMargin(int margin)
        {
            setPlotAreaMouseMargin2(margin, margin, margin, margin);
        }

        /// <summary>
        /// Sets the left, right, top, bottom margins around the plot area for 
        /// MouseMovePlotArea and MouseLeavePlotArea event triggering.
        /// </summary>
        /// <param name="leftMargin">The left margin around the plot area.</param>
        /// <param name="rightMargin">The right margin around the plot area.</param>
        /// <param name="topMargin">The top margin around the plot area.</param>
        /// <param name="bottomMargin">The bottom margin around the plot area.</param>
        public void setPlotAreaMouseMargin2(int leftMargin, int rightMargin, int topMargin, int bottomMargin)
        {
            plotAreaMouseLeftMargin = leftMargin;
            plotAreaMouseRightMargin = rightMargin;
            plotAreaMouseTopMargin = topMargin;
            plotAreaMouseBottomMargin = bottomMargin;
        }

        /// <summary>
        /// Sets the left, right, top, bottom margins around the plot area for 
        /// MouseMovePlotArea and MouseLeavePlotArea event triggering.
        /// </summary>
        /// <param name="leftMargin">The left margin around the plot area.</param>
        /// <param name="rightMargin">The right margin around the plot area.</param>
        /// <param name="topMargin">The top margin around the plot area.</param>
        /// <param name="bottomMargin">The bottom margin around the plot area.</param>
        public void setPlotAreaMouseMargin(int leftMargin, int rightMargin, int topMargin, 
            int bottomMargin)
        {
            setPlotAreaMouseMargin2(leftMargin, rightMargin, topMargin, bottomMargin);
        }

        /// <summary>
        /// The x coordinate of the mouse on the plot area in image coordinates, kept within the
        /// plot area, as of the last mouse move over the plot area.
        /// </summary>
        public int PlotAreaMouseX
        {
            get
            {
                int x = plotAreaLastX;
                if (x >= 0)
                    return x;
                // Before any plot area move, the last position is -1, so the right edge is
                // reported instead.
                return chartPlotAreaLeftX + chartPlotAreaWidth;
            }
        }

        /// <summary>
        /// The y coordinate of the mouse on the plot area in image coordinates, kept within the
        /// plot area, as of the last mouse move over the plot area.
        /// </summary>
        public int PlotAreaMouseY
        {
            get
            {
                int y = plotAreaLastY;
                if (y >= 0)
                    return y;
                return chartPlotAreaTopY + chartPlotAreaHeight;
            }
        }

        /// <summary>
        /// The x coordinate position of the mouse pointer relative to the left edge of the chart
        /// in image coordinates.
        /// </summary>
        public int ChartMouseX
        {
            get
            {
                return (int)Math.Round(toImageX(PointToClient(Control.MousePosition).X));
            }
        }

        /// <summary>
        /// The y coordinate position of the mouse pointer relative to the top edge of the chart
        /// in image coordinates.
        /// </summary>
        public int ChartMouseY
        {
            get
            {
                return (int)Math.Round(toImageY(PointToClient(Control.MousePosition).Y));
            }
        }

        /// <summary>
        /// Tests if the mouse pointer is over the chart area (inclusive of the border).
        /// </summary>
        public bool IsMouseOnChart
        {
            get
            {
                BaseChart c = Chart;
                if ((c == null) || (c.getWidth() <= 0) || (c.getHeight() <= 0))
                    return false;

                // Both ends are inclusive, so the last pixel row and column count as on the chart.
                return NumericUtil.IsBetweenInt(0, ChartMouseX, c.getWidth() - 1) &&
                    NumericUtil.IsBetweenInt(0, ChartMouseY, c.getHeight() - 1);
            }
        }

        /// <summary>
        /// Tests if the mouse pointer is over the plot area including the margins.
        /// </summary>
        public bool IsMouseOnPlotArea
        {
            get
            {
                if (! IsMouseOnChart)
                    return false;

                // The margins widen the plot area test only for the plot area events. isInPlotArea
                // ignores them.
                int topY = chartPlotAreaTopY - plotAreaMouseTopMargin;
                int bottomY = chartPlotAreaTopY + chartPlotAreaHeight + plotAreaMouseBottomMargin;
                int leftX = chartPlotAreaLeftX - plotAreaMouseLeftMargin;
                int rightX = chartPlotAreaLeftX + chartPlotAreaWidth + plotAreaMouseRightMargin;

                int mouseX = ChartMouseX;
                int mouseY = ChartMouseY;

                return ((mouseX >= leftX) && (mouseX <= rightX) && (mouseY >= topY) && (mouseY <= bottomY));
            }
        }
        #endregion

        #region Internal Code (PlotAreaChanged)

        bool plotAreaIsMouseOver = false;           // set when the mouse is over the plot area

        /// <summary>
        /// The x coordinate since last MouseMovePlotArea event.
        /// </summary>
        int plotAreaLastX = -1;
        /// <summary>
        /// The y coordinate since last MouseMovePlotArea event.
        /// </summary>
        int plotAreaLastY = -1;

		/// <summary>
		/// The event handler called when the mouse is moving over the chart.
		/// </summary>
		[Category("Mouse"),
			Description("Occurs when the mouse moves on the chart.")]
		public event MouseEventHandler MouseMoveChart;

		/// <summary>
		/// Called when the mouse moves over the chart. This method provides the default behavior to
		/// trigger the MouseMoveChart event.
		/// </summary>
		/// <param name="e">The MouseEventArgs object containing the event details.</param>
		protected virtual void OnMouseMoveChart(MouseEventArgs e)
		{
            if (MouseMoveChart != null)
                MouseMoveChart(this, e);

            if (IsMouseOnPlotArea)
                triggerPlotAreaChanged(e);
            else
                triggerLeavePlotAreaChanged(e);
		}

		/// <summary>
		/// The event handler called when the mouse leaves the chart.
		/// </summary>
		[Category("Mouse"),
			Description("Occurs when the mouse leaves the chart.")]
		public event EventHandler MouseLeaveChart;

		/// <summary>
		/// Called when the mouse leaves the chart. This method provides the default behavior to
		/// trigger the MouseLeaveChart event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnMouseLeaveChart(EventArgs e)
		{
            updateDisplay("mouseleavechart");
            triggerLeavePlotAreaChanged(e);

            if (MouseLeaveChart != null)
                MouseLeaveChart(this, e);
		}

        /// <summary>
        /// Triggers the MouseMovePlotArea event.
        /// </summary>
        /// <param name="e">The MouseEventArgs object containing the event details.</param>
        private void triggerPlotAreaChanged(MouseEventArgs e)
        {
            plotAreaIsMouseOver = true;
            // The stored position is clamped to the plot area. The margin lets the mouse be
            // slightly outside, but the reported value never is.
            plotAreaLastX = NumericUtil.ClampInt(chartPlotAreaLeftX, ChartMouseX, 
                chartPlotAreaLeftX + chartPlotAreaWidth);
            plotAreaLastY = NumericUtil.ClampInt(chartPlotAreaTopY, ChartMouseY, 
                chartPlotAreaTopY + chartPlotAreaHeight);
            OnMouseMovePlotArea(e);
        }

        /// <summary>
        /// Called when the mouse leaves the plot area.
        /// </summary>
        /// <param name="e">The event arguments.</param>
        private void triggerLeavePlotAreaChanged(EventArgs e)
        {
            // Leave is raised once per stay in the plot area, on the first move outside it.
            if (plotAreaIsMouseOver)
            {
                plotAreaIsMouseOver = false;
                updateDisplay("mouseleaveplotarea");
                OnMouseLeavePlotArea(e);
            }
        }
		#endregion

		#region Public members (PlotAreaChanged continuted)

		/// <summary>
		/// The event handler called when the mouse is moving over the plot area.
		/// </summary>
		[Category("Mouse"),
        Description("Occurs when the mouse moves on the plot area.")]
		public event MouseEventHandler MouseMovePlotArea;

		/// <summary>
		/// Called when the mouse moves over the plot area. This method provides the default behavior
		/// to trigger the MouseMovePlotArea event.
		/// </summary>
		/// <param name="e">The MouseEventArgs object containing the event details.</param>
		protected virtual void OnMouseMovePlotArea(MouseEventArgs e)
		{
			if (MouseMovePlotArea != null)
				MouseMovePlotArea(this, e);
		}

		/// <summary>
		/// The event handler called when the mouse leaves the plot area.
		/// </summary>
		[Category("Mouse"),
        Description("Occurs when the mouse leaves the plot area.")]
		public event EventHandler MouseLeavePlotArea;

		/// <summary>
		/// Called when the mouse leaves the plot area. This method provides the default behavior to
		/// trigger the MouseLeavePlotArea event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnMouseLeavePlotArea(EventArgs e)
		{
			if (MouseLeavePlotArea != null)
				MouseLeavePlotArea(this, e);
		}
		#endregion

		#region Public members (Dynamic Layer)

		private string removeDynLayerEventId;

		/// <summary>
		/// Removes the current dynamic layer if it matches the specified event ID.
		/// </summary>
		/// <param name="eventId">The event ID. The dynamic layer is removed when an event with
		/// this ID occurs. If the ID is "now", the dynamic layer is removed immediately.</param>
		public void removeDynamicLayer(string eventId)
		{
			// Ids are compared in lower case. "now" removes the layer at once, and any other id
			// waits for that mouse event.
			this.removeDynLayerEventId = (eventId == null) ? null : eventId.ToLower();
			if (this.removeDynLayerEventId == "now")
			    removeDynamicLayerForNow(removeDynLayerEventId);
		}

        /// <summary>
        /// Removes the dynamic layer if the event ID matches.
        /// </summary>
        /// <param name="eventId">Event ID</param>
        private void removeDynamicLayerForNow(string eventId)
        {
			eventId = (eventId == null) ? null : eventId.ToLower();
			// A null id never matches, so passing null cancels a pending removal without removing
			// the layer.
			if ((eventId != null) && (eventId == removeDynLayerEventId))
			{
 				if (Chart != null)
 					Chart.removeDynamicLayer();
                removeDynLayerEventId = null;
                updateDisplay();
            }
        }

		/// <summary>
		/// Updates the display when the chart is changed, and repaints it immediately.
		/// </summary>
	    public void updateDisplay()
		{
		    updateDisplay(true);
		}

		/// <summary>
		/// Updates the display when the chart is changed. If called within a mouse move event,
		/// the update is deferred until the end of the event.
		/// </summary>
		/// <param name="repaintNow">Whether to repaint the control immediately.</param>
		public void updateDisplay(bool repaintNow)
		{
			// Inside a mouse move the request is merged, keeping the strongest one. A repaint
			// request (3) outranks a plain update (2).
			if (lastChartTag > 0)
				lastChartTag = Math.Max(lastChartTag, repaintNow ? 3 : 2);
			else
			{
			    updateChartImage();
				if (repaintNow)
					Update();
			}
		}

	    /// <summary>
	    /// Callback for mouse event processing. (Internal use only.)
	    /// </summary>
	    /// <param name="eventId">Event ID</param>
		private void updateDisplay(string eventId)
		{
			removeDynamicLayerForNow(eventId);
		}
		#endregion

        #region Public members (View port)

        private double viewPortLeft = 0;
        private double viewPortTop = 0;
        private double viewPortWidth = 1;
        private double viewPortHeight = 1;

        /// <summary>
        /// The x-coordinate of the current visible view port expressed as a value between 0 and 1.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double ViewPortLeft
        {
            get { return viewPortLeft; }
            set { viewPortLeft = value; }
        }
        /// <summary>
        /// The y-coordinate of the current visible view port expressed as a value between 0 and 1.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double ViewPortTop
        {
            get { return viewPortTop; }
            set { viewPortTop = value; }
        }
        /// <summary>
        /// The width of the current visible view port expressed as a value between 0 and 1.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double ViewPortWidth
        {
            get { return viewPortWidth; }
            set { viewPortWidth = value; }
        }

        /// <summary>
        /// The height of the current visible view port expressed as a value between 0 and 1.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double ViewPortHeight
        {
            get { return viewPortHeight; }
            set { viewPortHeight = value; }
        }
        #endregion

		#region Internal Code (View port and Scrolling Control)

		private WinChartMouseUsage mouseUsage;
		private WinChartDirection scrollDirection;
		private WinChartDirection zoomDirection;
		private double zoomInRatio = DEFAULT_ZOOM_IN_RATIO;
		private double zoomOutRatio = DEFAULT_ZOOM_OUT_RATIO;
		public double minVpWidth = DEFAULT_MIN_ZOOM_LIMIT;
		public double maxVpWidth = 1;
		public double minVpHeight = DEFAULT_MIN_ZOOM_LIMIT;
		public double maxVpHeight = 1;
		private int minimumDrag = DEFAULT_MIN_DRAG;
		private int mouseStartDragX = -1;
		private int mouseStartDragY = -1;
		private double mouseStartDragViewPortLeft;
		private double mouseStartDragViewPortTop;
		private bool needUpdateChart;
		private bool needUpdateImageMap;
		private int updateInterval = 20;
		private bool isDelayingViewPortChanged;
		private long lastViewPortChangedEvent;
		private ArrayList axisList = new ArrayList();
		private Hashtable allRanges = new Hashtable();

		/// <summary>
		/// Determines how the mouse drags are interpreted by the WinChartViewer.
		/// </summary>
		[DefaultValue(DEFAULT_MOUSE_USAGE),
        Category("Zoom and Scroll"),
        Description("Determines if the mouse is used for scolling or zooming.")]
		public WinChartMouseUsage MouseUsage
		{
			get { return mouseUsage; }
			set { mouseUsage = value; }
		}
		/// <summary>
		/// Determines the direction of permissible scrolling for mouse drags.
		/// </summary>
		[DefaultValue(DEFAULT_SCROLL_DIRECTION),
        Category("Zoom and Scroll"),
        Description("Determines whether to scroll horizontally or vertically or both for mouse drag scrolling.")]
		public WinChartDirection ScrollDirection
		{
			get { return scrollDirection; }
			set { scrollDirection = value; }
		}
		/// <summary>
		/// Determines the direction of permissible zooming.
		/// </summary>
		[DefaultValue(DEFAULT_ZOOM_DIRECTION), 
        Category("Zoom and Scroll"),
        Description("Determines whether to zoom horizontally or vertically or both.")]
		public WinChartDirection ZoomDirection
		{
			get { return zoomDirection; }
			set { zoomDirection = value; }
		}
		/// <summary>
		/// Determines the default ratio in which the view port is to be zoomed in when the user
		/// clicks in the chart. The default is 2, meaning the view port will be 50% of its previous
		/// width/height for each zoom in.
		/// </summary>
		[DefaultValue(DEFAULT_ZOOM_IN_RATIO), 
        Category("Zoom and Scroll"),
        Description("The zoom in ratio for each zoom in mouse click. Should be greater than 1.")]
		public double ZoomInRatio
		{
			get { return zoomInRatio; }
			// Zero or negative ratios are ignored. A ratio of 0 would divide by zero in ratioZoom.
			set { if (value > 0) zoomInRatio = value; }
		}
		/// <summary>
		/// Determines the default ratio in which the view port is to be zoomed out when the user
		/// clicks in the chart. The default is 0.5, meaning the view port will be 2 times of its
		/// previous width/height for each zoom out.
		/// </summary>
		[DefaultValue(DEFAULT_ZOOM_OUT_RATIO), 
        Category("Zoom and Scroll"),
        Description("The zoom out ratio for each zoom out mouse click. Should be less than 1.")]
		public double ZoomOutRatio
		{
			get { return zoomOutRatio; }
			set { if (value > 0) zoomOutRatio = value; }
		}
		/// <summary>
		/// Determines the maximum width of the view port that can be zoomed out to, expressed as a
		/// ratio of the total width of the data that can be displayed.
		/// </summary>
		[DefaultValue(1.0), 
        Category("Zoom and Scroll"),
        Description("The maximum width of the view port that can be zoomed out to, expressed as a ratio of the total viewable region.")]
		public double ZoomOutWidthLimit
		{
			get { return maxVpWidth; }
			// The lower limit 1e-30 keeps the limit above zero, so later divisions by view port
			// sizes stay finite.
			set { maxVpWidth = NumericUtil.ClampDouble(1e-30, value, 1); }
		}
		/// <summary>
		/// Determines the minimum width of the view port that can be zoomed in to, expressed as a
		/// ratio of the total width of the data that can be displayed.
		/// </summary>
		[DefaultValue(DEFAULT_MIN_ZOOM_LIMIT), 
        Category("Zoom and Scroll"),
        Description("The minimum width of the view port that can be zoomed in to, expressed as a ratio of the total viewable region.")]
		public double ZoomInWidthLimit
		{
			get { return minVpWidth; }
			set { minVpWidth = NumericUtil.ClampDouble(1e-30, value, 1); }
		}
		/// <summary>
		/// Determines the maximum height of the view port that can be zoomed out to, expressed as a
		/// ratio of the total height of the data that can be displayed.
		/// </summary>
		[DefaultValue(1.0), 
        Category("Zoom and Scroll"),
        Description("The maximum height of the view port that can be zoomed out to, expressed as a ratio of the total viewable region.")]
		public double ZoomOutHeightLimit
		{
			get { return maxVpHeight; }
			set { maxVpHeight = NumericUtil.ClampDouble(1e-30, value, 1); }
		}
		/// <summary>
		/// Determines the minimum height of the view port that can be zoomed in to, expressed as a
		/// ratio of the total height of the data that can be displayed.
		/// </summary>
		[DefaultValue(DEFAULT_MIN_ZOOM_LIMIT), 
        Category("Zoom and Scroll"),
        Description("The minimum width of the view port that can be zoomed in to, expressed as a ratio of the total viewable region.")]
		public double ZoomInHeightLimit
		{
			get { return minVpHeight; }
			set { minVpHeight = NumericUtil.ClampDouble(1e-30, value, 1); }
		}

		/// <summary>
		/// Determines whether the current WinChartViewer can be zoomed in based on the ZoomInWidthLimit and
		/// ZoomInHeightLimit values.
		/// </summary>
		private bool isZoomIn()
		{
			// A direction excluded by zoomDirection does not count. Zooming in is possible if any
			// permitted dimension is still larger than its minimum.
			return ((zoomDirection != WinChartDirection.Vertical) && 
				(viewPortWidth > minVpWidth)) ||
				((zoomDirection != WinChartDirection.Horizontal) &&
				(viewPortHeight > minVpHeight));
		}

		/// <summary>
		/// Determines whether the current WinChartViewer can be zoomed out based on the ZoomOutWidthLimit 
		/// and ZoomOutHeightLimit values.
		/// </summary>
		private bool isZoomOut()
		{
			return ((zoomDirection != WinChartDirection.Vertical) && 
				(viewPortWidth < maxVpWidth)) ||
				((zoomDirection != WinChartDirection.Horizontal) &&
				(viewPortHeight < maxVpHeight));
		}

		/// <summary>
		/// Validates that the view port parameters are legal.
		/// </summary>
		public void validateViewPort()
		{
			viewPortWidth = NumericUtil.ClampDouble(0, viewPortWidth, 1);
			viewPortHeight = NumericUtil.ClampDouble(0, viewPortHeight, 1);
			// Width and height are clamped first because the left and top bounds depend on them.
			// Example: width 0.4 limits left to at most 0.6.
			viewPortLeft = NumericUtil.ClampDouble(0, viewPortLeft, 1 - viewPortWidth);
			viewPortTop = NumericUtil.ClampDouble(0, viewPortTop, 1 - viewPortHeight);
		}

		/// <summary>
		/// Determines the minimum mouse drag distance before it will be treated as a real drag.
		/// </summary>
		[DefaultValue(DEFAULT_MIN_DRAG), 
        Category("Zoom and Scroll"),
        Description("The minimum mouse drag distance before it will be treated as a real drag. This avoids small mouse vibrations from triggering zoom/scroll operations.")]
		public int MinimumDrag
		{
			get { return minimumDrag; }
			set { minimumDrag = value; }
		}

		/// <summary>
		/// Determine if mouse drag is possible by checking the mouse delta and the scroll direction.
		/// checkScrollDirection with ZoomDirection to check for zooming, and ScrollDirection to
		/// check for scrolling.
		/// </summary>
		/// <param name="e">The MouseEventArgs object.</param>
		/// <param name="checkScrollDirection">The direction to check for.</param>
		/// <returns>True if mouse drag is possible.</returns>
		private bool isMouseDrag(MouseEventArgs e, WinChartDirection checkScrollDirection)
		{
			int xDelta = Math.Abs(e.X - mouseStartDragX);
			int yDelta = Math.Abs(e.Y - mouseStartDragY);

			switch (checkScrollDirection)
			{
				case WinChartDirection.Horizontal:
					// Only movement along the checked direction counts. The default direction
					// accepts movement along either axis.
					return xDelta >= minimumDrag;

				case WinChartDirection.Vertical:
					return yDelta >= minimumDrag;

				default:
					return (xDelta >= minimumDrag) || (yDelta >= minimumDrag);
			}
		}

		/// <summary>
		/// Called when the mouse is down in the mouse drag trackin logic, to record the start
		/// position of the mouse drag.
		/// </summary>
		/// <param name="e">The MouseEventArgs object.</param>
		private void mouseTrackingDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				//
				// Note that it is possible to call mouseTrackingDown when a mouse button is already
				// pressed and already being tracked. Therefore, we do not check the previous mouse
				// down state. We simply overrides the existing variables.
				//

				mouseStartDragX = e.X;
				mouseStartDragY = e.Y;
				mouseStartDragViewPortLeft = viewPortLeft;
				mouseStartDragViewPortTop = viewPortTop;
			}
		}

		/// <summary>
		/// Called when the mouse is dragged with the left button pressed, to show the zoom
		/// selection rectangle or to scroll the view port.
		/// </summary>
		/// <param name="e">The MouseEventArgs object.</param>
		private void mouseTrackingDrag(MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;

			switch (mouseUsage)
			{
				case WinChartMouseUsage.ScrollOnDrag:
				case WinChartMouseUsage.ScrollOnDrop:
					break;

				case WinChartMouseUsage.ZoomIn:
					//
					// Show the zoom selection rectangle
					//
					bool isDrag = isZoomIn() && isMouseDrag(e, zoomDirection);
					if (isDrag)
					{
						int left = Math.Min(e.X, mouseStartDragX);
						int top = Math.Min(e.Y, mouseStartDragY);
						int width = Math.Abs(e.X - mouseStartDragX);
						int height = Math.Abs(e.Y - mouseStartDragY);
						switch (zoomDirection)
						{
							case WinChartDirection.Horizontal:
								setSelectionIndicatorPosition(e, left, toControlY(chartPlotAreaTopY), width,
									toControlHeight(chartPlotAreaHeight));
								break;
							case WinChartDirection.Vertical:
								setSelectionIndicatorPosition(e, toControlX(chartPlotAreaLeftX), top,
									toControlWidth(chartPlotAreaWidth), height);
								break;
							default:
								setSelectionIndicatorPosition(e, left, top, width, height);
								break;
						}
					}
					// This hides the rectangle when the movement is too small to count as a drag,
					// or when zoom in is not possible.
					updateSelectionIndicator(e, isDrag);
					return;

				default:
					return;
			}

			// Once a scroll starts it continues, even if the mouse returns near the start point.
			if (isMouseMoving || isMouseDrag(e, scrollDirection))
			{
				isMouseMoving = true;
				if (mouseUsage == WinChartMouseUsage.ScrollOnDrag)
				{
					scrollViewPort(e, false);
					return;
				}

				//
				// Show where the plot area would move to, kept within the viewable area
				//
				int deltaX = (scrollDirection == WinChartDirection.Vertical) ? 0 : (e.X - mouseStartDragX);
				int deltaY = (scrollDirection == WinChartDirection.Horizontal) ? 0 : (e.Y - mouseStartDragY);
				// If dragging left would move the view port past its right end (past 1), the delta
				// is limited to the largest move that stays inside. Floor keeps the result on the
				// inside edge.
				if ((deltaX < 0) && (viewPortLeft + viewPortWidth - viewPortWidth * toImageWidth(deltaX) / chartPlotAreaWidth > 1))
					deltaX = toControlWidth(Math.Min(0, (int)Math.Floor((viewPortLeft + viewPortWidth - 1) * chartPlotAreaWidth / viewPortWidth)));
				// Dragging right moves the view port toward 0. The delta is limited to
				// viewPortLeft expressed in plot pixels, so the left edge never goes below 0.
				if ((deltaX > 0) && (viewPortWidth * toImageWidth(deltaX) / chartPlotAreaWidth > viewPortLeft))
					deltaX = toControlWidth(Math.Max(0, (int)Math.Ceiling(viewPortLeft * chartPlotAreaWidth / viewPortWidth)));
				// This is the same limit as for x, applied to the top and bottom of the view port.
				if ((deltaY < 0) && (viewPortTop + viewPortHeight - viewPortHeight * toImageHeight(deltaY) / chartPlotAreaHeight > 1))
					deltaY = toControlHeight(Math.Min(0, (int)Math.Floor((viewPortTop + viewPortHeight - 1) * chartPlotAreaHeight / viewPortHeight)));
				if ((deltaY > 0) && (viewPortHeight * toImageHeight(deltaY) / chartPlotAreaHeight > viewPortTop))
					deltaY = toControlHeight(Math.Max(0, (int)Math.Ceiling(viewPortTop * chartPlotAreaHeight / viewPortHeight)));
				setSelectionIndicatorPosition(e, toControlX(chartPlotAreaLeftX) + deltaX,
					toControlY(chartPlotAreaTopY) + deltaY, toControlWidth(chartPlotAreaWidth), toControlHeight(chartPlotAreaHeight));
				updateSelectionIndicator(e, true);
			}
		}

		/// <summary>
		/// Called when the mouse button is released to perform a zoom or scrolling operation.
		/// </summary>
		/// <param name="e">The MouseEventArgs object.</param>
		private void mouseTrackingUp(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				updateSelectionIndicator(e, false);

				switch (mouseUsage)
				{
					case WinChartMouseUsage.ZoomIn:
						//
						// Zoom in
						//
						if (isZoomIn())
						{
							// A real drag zooms to the rectangle. A plain click zooms by the ratio
							// around the mouse.
							if (isMouseDrag(e, zoomDirection))
								zoomToRectangle(e);
							else
								ratioZoom(e, zoomInRatio);
						}
						break;

					case WinChartMouseUsage.ZoomOut:
						//
						// Zoom out
						//
						if (isZoomOut())
							ratioZoom(e, zoomOutRatio);
						break;

					default:
						//
						// Scrolling
						//
						if (isMouseMoving)
						{
							if (mouseUsage == WinChartMouseUsage.ScrollOnDrop)
								scrollViewPort(e, true);
							else
								updateViewPort(false, true);
						}
						break;
				}

				// This is cleared last, so the Click that follows a scroll is not taken as a hot
				// spot click.
				isMouseMoving = false;
			}
		}

		/// <summary>
		/// Zoom by a specified ratio at the position of the mouse. The centre point of the zoom operation
		/// will be the position of the mouse. A ratio larger than 1 will zoom in. A ratio smaller
		/// than 1 will zoom out.
		/// </summary>
		/// <param name="e">The MouseEventArgs object.</param>
		/// <param name="ratio">The zoom ratio.</param>
		private void ratioZoom(MouseEventArgs e, double ratio)
		{
			// Dividing by the ratio sets the new size: 2 halves the view port and 0.5 doubles it.
			// The offset centres the new view port on the mouse position.
			double w = viewPortWidth / ratio;
			double h = viewPortHeight / ratio;
			// The offset is passed relative to mouseStartDragViewPortLeft/Top, which
			// mouseTrackingDown set to the current view port on this same click.
			updateViewPort(zoomDirection, (toImageX(e.X) - chartPlotAreaLeftX) * viewPortWidth / 
				chartPlotAreaWidth - w / 2, w, (toImageY(e.Y) - chartPlotAreaTopY) * viewPortHeight / 
				chartPlotAreaHeight - h / 2, h, true);
		}

		/// <summary>
		/// Scroll the view port.
		/// </summary>
		/// <param name="e">The MouseEventArgs object.</param>
		/// <param name="updateImageMap">True if image map should be updated.</param>
		private void scrollViewPort(MouseEventArgs e, bool updateImageMap)
		{
            // Dragging right (e.X larger than the start) gives a negative offset, moving the view
            // port left so the content follows the mouse. The size is passed unchanged, so only
            // the position updates.
            updateViewPort(scrollDirection, viewPortWidth * toImageWidth(mouseStartDragX - e.X) / chartPlotAreaWidth, 
                viewPortWidth, viewPortHeight * toImageHeight(mouseStartDragY - e.Y) / chartPlotAreaHeight, 
                viewPortHeight, updateImageMap);
		}

		/// <summary>
		/// Zoom in to a rectangular selection area.
		/// </summary>
		/// <param name="e">The MouseEventArgs object.</param>
		private void zoomToRectangle(MouseEventArgs e)
		{
            // The drag size in control pixels is converted to image pixels, then to a fraction of
            // the plot, then scaled by the current view port size.
            double w = viewPortWidth * toImageWidth(Math.Abs(mouseStartDragX - e.X)) / chartPlotAreaWidth;
		    double h = viewPortHeight * toImageHeight(Math.Abs(mouseStartDragY - e.Y)) / chartPlotAreaHeight;
			updateViewPort(zoomDirection, viewPortWidth * (toImageX(Math.Min(mouseStartDragX,
				e.X)) - chartPlotAreaLeftX) / chartPlotAreaWidth, w, viewPortHeight * 
				(toImageY(Math.Min(mouseStartDragY, e.Y)) - chartPlotAreaTopY) / 
				chartPlotAreaHeight, h, true);
		}

		/// <summary>
		/// Update the view port with the specified view port horizontal position and width, and
		/// vertically position and width. It will revert to the closest point within the viewable
		/// area and with the closest acceptable width if the specified new position or width is
		/// out of bounds.
		/// </summary>
		/// <param name="scrollOrZoomDir">The scroll or zoom direction.</param>
		/// <param name="xPos">The horizontal offset of the left edge of the view port relative to
		/// its position at the start of the mouse drag, expressed as a ratio of the entire
		/// virtual surface of the chart viewer.</param>
		/// <param name="xWidth">The width of the view port for update, expressed as a ratio
		/// relative to the entire virtual surface of the chart viewer.</param>
		/// <param name="yPos">The vertical offset of the top edge of the view port relative to
		/// its position at the start of the mouse drag, expressed as a ratio of the entire
		/// virtual surface of the chart viewer.</param>
		/// <param name="yHeight">The height of the view port for update, expressed as a ratio
		/// relative to the entire virtual surface of the chart viewer.</param>
		/// <param name="updateImageMap">True if image map should be updated.</param>
		private void updateViewPort(WinChartDirection scrollOrZoomDir, double xPos, double xWidth,
			double yPos, double yHeight, bool updateImageMap)
		{
			double new_vpLeft = viewPortLeft;
			double new_vpTop = viewPortTop;
			double new_vpWidth = viewPortWidth;
			double new_vpHeight = viewPortHeight;

			//
			// Do nothing if neither direction can be updated.
			//
			if (((xWidth < viewPortWidth) && (viewPortWidth < minVpWidth)) || 
				(scrollOrZoomDir == WinChartDirection.Vertical))
			{
				if (((yHeight < viewPortHeight) && (viewPortHeight < minVpHeight)) || 
                    (scrollOrZoomDir == WinChartDirection.Horizontal))
					return;
			}

			//
			// Calculate view port left/top/width/height
			//
			if (scrollOrZoomDir != WinChartDirection.Vertical)
			{
				if (xWidth != viewPortWidth)
				{
					new_vpWidth = NumericUtil.ClampDouble(minVpWidth, xWidth, maxVpWidth);
					// When clamping changes the width, the offset is moved by half the difference
					// so the view port stays centred on the requested region. Example: a requested
					// width of 0.004 clamped to 0.01 moves xPos left by 0.003.
					xPos = xPos - (new_vpWidth - xWidth) / 2;
				}

				// Offsets are relative to the view port at drag start, not the current one, so
				// repeated drag updates do not add up. The upper bound 1 - width keeps the right
				// edge inside 1.
				new_vpLeft = NumericUtil.ClampDouble(0, mouseStartDragViewPortLeft + xPos, 1 - new_vpWidth);
			}
			if (scrollOrZoomDir != WinChartDirection.Horizontal)
			{
				if (yHeight != viewPortHeight)
				{
					new_vpHeight = NumericUtil.ClampDouble(minVpHeight, yHeight, maxVpHeight);
					yPos = yPos - (new_vpHeight - yHeight) / 2;
				}

				new_vpTop = NumericUtil.ClampDouble(0, mouseStartDragViewPortTop + yPos, 1 - new_vpHeight);
			}

			//
			// Update only when there are changes to the view port
			//
			if ((new_vpLeft != viewPortLeft) || (new_vpTop != viewPortTop) || 
				(new_vpWidth != viewPortWidth) || (new_vpHeight != viewPortHeight))
			{
				viewPortLeft = new_vpLeft;
				viewPortTop = new_vpTop;
				viewPortWidth = new_vpWidth;
				viewPortHeight = new_vpHeight;

				updateViewPort(true, updateImageMap);
			}
		}

		/// <summary>
		/// The minimum gap interval between two ViewPortChanged events in milliseconds.
		/// </summary>
		[DefaultValue(20), Category("Zoom and Scroll"),
        Description("The minimum gap interval between two ViewPortChanged events in milliseconds.")]
		public int UpdateInterval
		{
			get { return updateInterval; }
			set { updateInterval = value; }
		}

		/// <summary>
		/// Notify the chart viewer that the view port has changed and the chart and/or the
		/// image map needs updating. This raises the ViewPortChanged event, no more often than
		/// the UpdateInterval allows.
		/// </summary>
		/// <param name="needUpdateChart">True if the chart needs to be updated (ie. there is a
		/// change in zoom level or scroll position).</param>
		/// <param name="needUpdateImageMap">True if the image map needs to be updated.</param>
		public virtual void updateViewPort(bool needUpdateChart, bool needUpdateImageMap)
		{
			// This guards against re-entry. A handler of ViewPortChanged that calls updateViewPort
			// is ignored.
			if (inViewPortChanged)
				return;

			// A pending chart update is kept until it is raised, because throttled calls may
			// return early. The image map flag is not kept; it is simply replaced by the latest
			// call.
			this.needUpdateChart = this.needUpdateChart || needUpdateChart;
			this.needUpdateImageMap = needUpdateImageMap;

			if (isDelayingViewPortChanged)
			{
				DateTime now = DateTime.Now;
				// DateTime ticks are 100 ns, so an interval in milliseconds times 10000 gives
				// ticks. Calls inside the interval only record their flags, and the timer raises
				// them later.
				if (now.Ticks - this.lastViewPortChangedEvent < (timer.Interval * 10000))
					return;
				timer.Enabled = false;
				isDelayingViewPortChanged = false;
			}

			// If the image changed while inside a mouse move, a repaint is requested at the end of
			// that event.
			if (isImageModified && (lastChartTag != 0))
				lastChartTag = 3;

			inViewPortChanged = true;
			// The view port is clamped before handlers see it, so they always get values within 0
			// to 1.
			validateViewPort();
            OnViewPortChanged(new WinViewPortEventArgs(this.needUpdateChart, this.needUpdateImageMap));
			inViewPortChanged = false;
			this.needUpdateChart = false;
			this.needUpdateImageMap = false;

			// An interval of 0 or less turns throttling off, and every call raises the event
			// immediately.
			if (updateInterval > 0)
			{
				timer.Interval = updateInterval;
				timer.Enabled = true;
				isDelayingViewPortChanged = true;
				lastViewPortChangedEvent = DateTime.Now.Ticks;
			}
		}

		/// <summary>
		/// Callback for timer router.
		/// </summary>
		/// <param name="source">Event source.</param>
		/// <param name="e">Event argument.</param>
		private void TimerEventProcessor(Object source, System.EventArgs e)
		{
			timer.Enabled = false;
			isDelayingViewPortChanged = false;

			// When the throttle interval ends, any pending update is raised now. If nothing is
			// pending, a modified image is just repainted.
			if (needUpdateChart || needUpdateImageMap)
				updateViewPort(needUpdateChart, needUpdateImageMap);
			else if (isImageModified)
				Update();
		}

		/// <summary>
		/// Test if the control is currently raising the ViewPortChanged event.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsInViewPortChangedEvent
		{
			get { return inViewPortChanged; }
		}

		/// <summary>
		/// The event handler called when the view port of the WinChartViewer is changed. The view port is
        /// changed by mouse actions (like mouse drag to zoom or scroll), 
        /// or when the updateViewPort method is called by the application.
		/// </summary>
		[Category("Zoom and Scroll"),
		Description("Occurs when the view port is changed by mouse actions or when updateViewPort is called.")]
        public event WinViewPortEventHandler ViewPortChanged;

		/// <summary>
        /// Called when the view port is changed. This method provides the default behavior
		/// to trigger the ViewPortChanged event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
        protected virtual void OnViewPortChanged(WinViewPortEventArgs e)
		{
            if (ViewPortChanged != null)
                ViewPortChanged(this, e);
		}

		#endregion

		#region Public members - Axis Scaling

		/// <summary>
		/// Get the Hashtable of double that stores the range informationh.
		/// </summary>
		/// <param name="id">The ID of the range.</param>
		/// <returns>The associated value in double.</returns>
		private double getTableValue(string id)
		{
			object ret = allRanges[id];
			// An unknown id reads as 0 rather than failing, so a range that was never set looks
			// like min == max.
			return (ret == null) ? 0 : (double)ret;
		}

		/// <summary>
		/// Store the double value keyed with the given ID.
		/// </summary>
		/// <param name="id">The ID of the range.</param>
		/// <param name="value">The value of the range.</param>
		private void setTableValue(string id, double value)
		{
			allRanges[id] = value;
		}

		/// <summary>
		/// Defines the full range of a data series for dynamic zooming.
		/// </summary>
		/// <param name="id">The ID of the data series that its range is being defined.</param>
		/// <param name="minValue">The minimum value of the data series.</param>
		/// <param name="maxValue">The maximum value of the data series.</param>
		public void setFullRange(string id, double minValue, double maxValue)
		{
			setTableValue(id+"_min", minValue);
			setTableValue(id+"_max", maxValue);
		}

		/// <summary>
		/// Defines the full range of a date/time data series for dynamic zooming.
		/// </summary>
		/// <param name="id">The ID of the data series that its range is being defined.</param>
		/// <param name="minValue">The minimum value of the data series.</param>
		/// <param name="maxValue">The maximum value of the data series.</param>
        public void setFullRange(string id, DateTime minValue, DateTime maxValue)
		{
			// Dates are stored as chart time values, so date ranges use the same numeric table as
			// other ranges.
			setFullRange(id, ChartDirector.Chart.CTime(minValue), ChartDirector.Chart.CTime(maxValue));
		}

		/// <summary>
		/// Remove the information about all axis scaling.
		/// </summary>
		public void clearAllRanges()
		{
			// The queued axis requests are cleared too, so stale axes are not updated later.
			allRanges.Clear();
			axisList.Clear();
		}

		/// <summary>
		/// Obtain a value at the given ratio of the current visible view port on the given dimension.
		/// </summary>
		/// <param name="id">The ID of the dimension.</param>
		/// <param name="ratio">The ratio within the current view port.</param>
		/// <param name="isLogScale">false for linear scales, true for logarithmic scales.</param>
		/// <returns>The corresponding value at the given ratio of the current view port on the given
		/// dimension.</returns>
		public double getValueAtViewPort(string id, double ratio, bool isLogScale)
		{
			double minValue = getTableValue(id+"_min");
			double maxValue = getTableValue(id+"_max");
			// A zero-width range returns the minimum for every ratio. This also covers ranges that
			// were never set.
			if (minValue == maxValue)
				return minValue;
			if (!isLogScale)
				return minValue + (maxValue - minValue) * ratio;
			else
				return minValue * Math.Pow(Math.Abs(maxValue/minValue), ratio);
		}

		/// <summary>
		/// Obtain a linear axis value at the given ratio of the current visible view port.
		/// </summary>
		/// <param name="id">The ID of the dimension.</param>
		/// <param name="ratio">The ratio within the current view port.</param>
		/// <returns>The corresponding value at the given ratio of the current view port on the given
		/// dimension.</returns>
		public double getValueAtViewPort(string id, double ratio) { return getValueAtViewPort(id, ratio, false); }

		/// <summary>
		/// Inverse of getValueAtViewPort.
		/// </summary>
		/// <param name="id">The ID of the dimension.</param>
		/// <param name="value">The value on the dimension.</param>
		/// <param name="isLogScale">false for linear scales, true for logarithmic scales.</param>
		/// <returns>The corresponding relative position in the current view port.</returns>
		public double getViewPortAtValue(string id, double value, bool isLogScale)
		{
			double minValue = getTableValue(id+"_min");
			double maxValue = getTableValue(id+"_max");
			// This is the inverse of getValueAtViewPort. Unlike that method, it has no min == max
			// guard, so an unset or empty range divides by zero here.
			return isLogScale ? Math.Log(value / minValue) / Math.Log(maxValue / minValue) : 
                (value - minValue) / (maxValue - minValue);
		}

		/// <summary>
		/// Inverse of getValueAtViewPort.
		/// </summary>
		/// <param name="id">The ID of the dimension.</param>
		/// <param name="ratio">The value on the dimension.</param>
		/// <returns>The corresponding relative position in the current view port.</returns>
		public double getViewPortAtValue(string id, double ratio) { return getViewPortAtValue(id, ratio, false); }

		/// <summary>
		/// Update the scaling of a linear axis to reflect the current view port.
		/// </summary>
		/// <param name="id">The ID of the dimension.</param>
		/// <param name="axis">The linear axis to update.</param>
		public void syncLinearAxisWithViewPort(string id, Axis axis) { syncAxisWithViewPort(id, axis, 3); }

		/// <summary>
		/// Update the scaling of a logarithmic axis to reflect the current view port.
		/// </summary>
		/// <param name="id">The ID of the dimension.</param>
		/// <param name="axis">The logorithmic axis to update.</param>
		public void syncLogAxisWithViewPort(string id, Axis axis) { syncAxisWithViewPort(id, axis, 4); }

		/// <summary>
		/// Update the scaling of a date/time axis to reflect the current view port.
		/// </summary>
		/// <param name="id">The ID of the dimension.</param>
		/// <param name="axis">The date/time axis to update.</param>
		public void syncDateAxisWithViewPort(string id, Axis axis) { syncAxisWithViewPort(id, axis, 5); }

		/// <summary>
		/// Update the scaling of an axis to reflect the current view port.
		/// </summary>
		/// <param name="id">The ID of the dimension.</param>
		/// <param name="axis">The axis to update.</param>
		/// <param name="axisScaling">The scaling of the axis. 3=linear, 4=log, 5=date.</param>
		private void syncAxisWithViewPort(string id, Axis axis, int axisScaling)
		{
			double minValue = getTableValue(id+"_min");
			double maxValue = getTableValue(id+"_max");
			// If the range was never set, both values read as 0 and compare equal. In that case
			// the request is queued, and adjustForAttachedChart derives the full range from the
			// axis once the chart is attached.
			if (minValue == maxValue)
			{
				//
				// As we do not know the axis values yet, we can only remember the request, and
				// update the axis in a later pass.
				//
				axisList.Add(new AxisSyncEntry(axis, id));
				return;
			}

			//
			// The logic depends on whether it is a horizontal or vertical zooming
			//
			bool isHorizontal = ! axis.isVertical();
			// Control y grows downward while a vertical axis grows upward, so the vertical view
			// port is flipped before it is used as a ratio. Example: top 0.2 and height 0.3 give
			// vpLeft 0.5 and vpRight 0.8.
			double vpLeft = isHorizontal ? ViewPortLeft : 1 - ViewPortTop - ViewPortHeight;
			double vpRight = isHorizontal ? ViewPortLeft + ViewPortWidth : 1 - ViewPortTop;

			switch (axisScaling)
			{
			    case 4: 
				    axis.setLogScale(getValueAtViewPort(id, vpLeft, true), 
					    getValueAtViewPort(id, vpRight, true));
                    break;
                case 5:
				    axis.setDateScale(getValueAtViewPort(id, vpLeft, false), 
					    getValueAtViewPort(id, vpRight, false)); 
                    break;
			    default:
				    axis.setLinearScale(getValueAtViewPort(id, vpLeft, false), 
					    getValueAtViewPort(id, vpRight, false));
                    break;
			}
			// Rounding is turned off so the axis ends exactly at the view port values instead of
			// being widened to tidy numbers.
			axis.setRounding(false, false);
		}

		private void adjustForAttachedChart(BaseChart c)
		{
			// The chart is laid out first so that each pending axis has its automatic min and max
			// values to read. It is only done when some axis is waiting.
			if (axisList.Count > 0)
				c.layout();
			for (int i = 0; i < axisList.Count; ++i)
			{
				AxisSyncEntry current = (AxisSyncEntry)axisList[i];
				double minValue = getTableValue(current.RangeId+"_min");
				double maxValue = getTableValue(current.RangeId+"_max");
				if (minValue == maxValue)
				{
					bool isHorizontal = ! current.TargetAxis.isVertical();
					double width = isHorizontal ? ViewPortWidth : ViewPortHeight;
					// This uses the same flip of the vertical view port as syncAxisWithViewPort,
					// so that the full range derived here matches the scale set there.
					double offset = isHorizontal ? ViewPortLeft : 1 - ViewPortTop - ViewPortHeight;
					minValue = current.TargetAxis.getMinValue();
					maxValue = current.TargetAxis.getMaxValue();
					// The axis already shows the range that the current view port covers. This
					// extrapolates from that range to the full range, so that the view port offset
					// maps back to the axis minimum. Example: offset 0.25, width 0.5, axis 10 to
					// 20 gives a full minimum of (10*0.75 - 20*0.25)/0.5 = 5.
					minValue = ((minValue * (offset + width)) - (maxValue * offset)) / width;
					// This uses the full minimum just computed on the line above, so these two
					// lines must stay in this order. Continuing the example: (20 - 0.25*5)/0.75 =
					// 25. The full range 5 to 25 then gives 10 at ratio 0.25 and 20 at ratio 0.75.
					maxValue = (maxValue - (1 - offset - width) * minValue) / (offset + width);       
					setFullRange(current.RangeId, minValue, maxValue);
				}
			}
			axisList.Clear();
		}

		private class AxisSyncEntry
		{
			internal Axis TargetAxis;
			internal string RangeId;
			internal AxisSyncEntry(Axis axis, string id)
			{
				this.TargetAxis = axis;
				this.RangeId = id;
			}
		}

		#endregion
    }
}
