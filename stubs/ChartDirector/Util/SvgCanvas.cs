// Stand-in for an absent part of the chart renderer: the SVG recorder that DrawArea feeds with
// each drawing operation when vector output is on, and that writes them out as SVG elements.
// Written from DrawArea's calls. Gradients the SVG format can express become SVG gradients;
// fills that shade another dynamic colour are written as the colour they give at the centre of
// the canvas.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;

namespace ChartDirector.Internal
{
    internal class SvgCanvas
    {
        private const int Transparent = unchecked((int)0xFF000000);

        private DrawArea owner;
        private int width, height;
        private double scaleX = 1, scaleY = 1;
        private StringBuilder defs = new StringBuilder();
        private StringBuilder body = new StringBuilder();
        private Hashtable paints = new Hashtable();
        private Hashtable dashes = new Hashtable();
        // ids are unique across canvases, as one canvas may be drawn into another
        private static int nextId;
        private bool clipOpen;
        private string shadowFilter;
        private int[] corners;
        private int cornerColor = Transparent;

        // the polyline being collected by AddPolylinePoint
        private StringBuilder polyline;
        private double polyEndX, polyEndY;
        private int polyColor, polyWidth;

        // the path being collected for the next filled shape
        internal PathRecorder Path;

        internal SvgCanvas(DrawArea owner)
        {
            this.owner = owner;
            this.Path = new PathRecorder();
        }

        private static string N(double v)
        {
            return Math.Round(v, 2).ToString(CultureInfo.InvariantCulture);
        }

        private string NewId(string prefix)
        {
            return prefix + System.Threading.Interlocked.Increment(ref nextId);
        }

        // fill="..." or stroke="..." with its opacity
        private string Paint(string attr, int c)
        {
            if (c == Transparent)
                return " " + attr + "=\"none\"";
            if ((c & unchecked((int)0xFFFF0000)) == unchecked((int)0xFFFE0000))
            {
                string url = paints[c] as string;
                if (url != null)
                    return " " + attr + "=\"" + url + "\"";
                c = owner.getARGBColor(c, width / 2, height / 2);
            }
            else
                c = owner.getARGBColor(c);
            if ((c & unchecked((int)0xFFFF0000)) == unchecked((int)0xFFFE0000) || c == Transparent)
                return " " + attr + "=\"none\"";
            string ret = " " + attr + "=\"#" + (c & 0xFFFFFF).ToString("x6") + "\"";
            int alpha = 255 - ((c >> 24) & 0xFF);
            if (alpha < 255)
                ret += " " + attr + "-opacity=\"" + N(alpha / 255.0) + "\"";
            return ret;
        }

        private string Stroke(int c, int lineWidth)
        {
            string ret = Paint("stroke", c) + " stroke-width=\"" + lineWidth + "\"";
            object dash = dashes[c];
            if (dash != null)
                ret += " stroke-dasharray=\"" + dash + "\"";
            return ret;
        }

        private void Element(string text)
        {
            FlushPolyline();
            body.Append(text).Append('\n');
        }

        private void FlushPolyline()
        {
            if (polyline == null)
                return;
            string points = polyline.ToString();
            polyline = null;
            body.Append("<polyline points=\"").Append(points).Append("\" fill=\"none\"")
                .Append(Stroke(polyColor, polyWidth)).Append(" stroke-linejoin=\"round\"/>\n");
        }

        internal void SetCanvas(int newWidth, int newHeight, int bgColor)
        {
            width = newWidth;
            height = newHeight;
            scaleX = scaleY = 1;
            defs.Length = 0;
            body.Length = 0;
            polyline = null;
            clipOpen = false;
            SetBackground(bgColor);
        }

        internal void SetBackground(int c)
        {
            if (c != Transparent)
                Element("<rect x=\"0\" y=\"0\" width=\"" + width + "\" height=\"" + height + "\"" + Paint("fill", c) + "/>");
        }

        internal void Rescale(int newWidth, int newHeight)
        {
            if (width > 0 && height > 0)
            {
                scaleX *= (double)newWidth / width;
                scaleY *= (double)newHeight / height;
            }
            width = newWidth;
            height = newHeight;
        }

        internal void BeginClip(int left, int top, int right, int bottom)
        {
            FlushPolyline();
            if (clipOpen)
                body.Append("</g>\n");
            clipOpen = false;
            // A clip covering the whole canvas needs no clip path.
            if (left <= 0 && top <= 0 && right >= width - 1 && bottom >= height - 1)
                return;
            string id = NewId("clip");
            defs.Append("<clipPath id=\"").Append(id).Append("\"><rect x=\"").Append(left).Append("\" y=\"").Append(top)
                .Append("\" width=\"").Append(right - left + 1).Append("\" height=\"").Append(bottom - top + 1).Append("\"/></clipPath>\n");
            body.Append("<g clip-path=\"url(#").Append(id).Append(")\">\n");
            clipOpen = true;
        }

        // Rounded corners of the whole image, painted outside with color.
        internal void SetClipRect(int top, int right, int bottom, int left, int color)
        {
            corners = new int[] { top, right, bottom, left };
            cornerColor = color;
        }

        internal void SetShadow(int offsetX, int offsetY, int color, int blur, int mode)
        {
            string id = NewId("shadow");
            int c = owner.getARGBColor(color);
            defs.Append("<filter id=\"").Append(id).Append("\" x=\"-10%\" y=\"-10%\" width=\"120%\" height=\"120%\">")
                .Append("<feGaussianBlur in=\"SourceAlpha\" stdDeviation=\"").Append(N(blur / 2.0)).Append("\"/>")
                .Append("<feOffset dx=\"").Append(offsetX).Append("\" dy=\"").Append(offsetY).Append("\" result=\"b\"/>")
                .Append("<feFlood flood-color=\"#").Append((c & 0xFFFFFF).ToString("x6")).Append("\" flood-opacity=\"")
                .Append(N((255 - ((c >> 24) & 0xFF)) / 255.0)).Append("\"/><feComposite in2=\"b\" operator=\"in\"/>")
                .Append("<feMerge><feMergeNode/><feMergeNode in=\"SourceGraphic\"/></feMerge></filter>\n");
            shadowFilter = id;
        }

        internal void DrawLine(double x1, double y1, double x2, double y2, int c, int lineWidth)
        {
            Element("<line x1=\"" + N(x1) + "\" y1=\"" + N(y1) + "\" x2=\"" + N(x2) + "\" y2=\"" + N(y2) + "\"" + Stroke(c, lineWidth) + "/>");
        }

        // One segment of a polyline; segments that join end to end with the same pen are
        // written as one polyline.
        internal void AddPolylinePoint(double x, double y, double x2, double y2, int c, int lineWidth)
        {
            if (polyline != null && x == polyEndX && y == polyEndY && c == polyColor && lineWidth == polyWidth)
                polyline.Append(' ').Append(N(x2)).Append(',').Append(N(y2));
            else
            {
                FlushPolyline();
                polyline = new StringBuilder();
                polyline.Append(N(x)).Append(',').Append(N(y)).Append(' ').Append(N(x2)).Append(',').Append(N(y2));
                polyColor = c;
                polyWidth = lineWidth;
            }
            polyEndX = x2;
            polyEndY = y2;
        }

        // A box with its own radius at each corner (top-left first, clockwise) and a colour for
        // each side.
        internal void DrawRect(int x1, int y1, int x2, int y2, int topLeft, int topRight, int bottomRight, int bottomLeft,
            int leftColor, int topColor, int rightColor, int bottomColor, int fillColor)
        {
            if (x1 > x2) { int t = x1; x1 = x2; x2 = t; }
            if (y1 > y2) { int t = y1; y1 = y2; y2 = t; }
            double l = x1, t2 = y1, r = x2 + 1, b = y2 + 1;
            string d = "M" + N(l + topLeft) + "," + N(t2) + " H" + N(r - topRight)
                + (topRight > 0 ? " A" + topRight + "," + topRight + " 0 0 1 " + N(r) + "," + N(t2 + topRight) : "")
                + " V" + N(b - bottomRight)
                + (bottomRight > 0 ? " A" + bottomRight + "," + bottomRight + " 0 0 1 " + N(r - bottomRight) + "," + N(b) : "")
                + " H" + N(l + bottomLeft)
                + (bottomLeft > 0 ? " A" + bottomLeft + "," + bottomLeft + " 0 0 1 " + N(l) + "," + N(b - bottomLeft) : "")
                + " V" + N(t2 + topLeft)
                + (topLeft > 0 ? " A" + topLeft + "," + topLeft + " 0 0 1 " + N(l + topLeft) + "," + N(t2) : "") + " Z";
            bool oneEdge = leftColor == topColor && topColor == rightColor && rightColor == bottomColor;
            Element("<path d=\"" + d + "\"" + Paint("fill", fillColor) + (oneEdge ? Stroke(leftColor, 1) : " stroke=\"none\"") + "/>");
            if (!oneEdge)
            {
                DrawLine(l + topLeft, t2 + 0.5, r - topRight, t2 + 0.5, topColor, 1);
                DrawLine(r - 0.5, t2 + topRight, r - 0.5, b - bottomRight, rightColor, 1);
                DrawLine(r - bottomRight, b - 0.5, l + bottomLeft, b - 0.5, bottomColor, 1);
                DrawLine(l + 0.5, b - bottomLeft, l + 0.5, t2 + topLeft, leftColor, 1);
            }
        }

        internal void DrawCurve(double[] x, double[] y, int edgeColor, int fillColor)
        {
            StringBuilder points = new StringBuilder();
            for (int i = 0; i < Math.Min(x.Length, y.Length); ++i)
                points.Append(i == 0 ? "" : " ").Append(N(x[i])).Append(',').Append(N(y[i]));
            Element("<polygon points=\"" + points + "\"" + Paint("fill", fillColor) + (edgeColor == Transparent ? "" : Stroke(edgeColor, 1)) + "/>");
        }

        // A triangle whose three corners carry a brightness; it is written with their mean.
        internal void DrawTriangleShade(double x1, double y1, double b1, double x2, double y2, double b2, double x3, double y3, double b3, int color)
        {
            int c = ArgbColorSource.ApplyOpacity(owner.getARGBColor(color, (int)x1, (int)y1), (int)((b1 + b2 + b3) / 3));
            DrawCurve(new double[] { x1, x2, x3 }, new double[] { y1, y2, y3 }, Transparent, c);
        }

        // Pixels in the library's colour form, embedded as a PNG image.
        internal void DrawPixels(int[] src, int srcWidth, int x, int y)
        {
            int h = src.Length / srcWidth;
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(srcWidth, h, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                System.Drawing.Imaging.BitmapData data = bmp.LockBits(new System.Drawing.Rectangle(0, 0, srcWidth, h),
                    System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                int[] row = new int[srcWidth];
                for (int j = 0; j < h; ++j)
                {
                    for (int i = 0; i < srcWidth; ++i)
                    {
                        int c = src[j * srcWidth + i];
                        row[i] = ((255 - ((c >> 24) & 0xFF)) << 24) | (c & 0xFFFFFF);
                    }
                    System.Runtime.InteropServices.Marshal.Copy(row, 0, data.Scan0 + j * data.Stride, srcWidth);
                }
                bmp.UnlockBits(data);
                MemoryStream png = new MemoryStream();
                bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                Element("<image x=\"" + x + "\" y=\"" + y + "\" width=\"" + srcWidth + "\" height=\"" + h
                    + "\" xlink:href=\"data:image/png;base64," + Convert.ToBase64String(png.ToArray()) + "\"/>");
            }
        }

        // An image file loaded as the canvas content.
        internal void AddImage(Stream f)
        {
            f.Seek(0, SeekOrigin.Begin);
            MemoryStream data = new MemoryStream();
            f.CopyTo(data);
            byte[] bytes = data.ToArray();
            string type = (bytes.Length > 3 && bytes[0] == 'G' && bytes[1] == 'I') ? "gif"
                : ((bytes.Length > 3 && bytes[0] == 0xFF && bytes[1] == 0xD8) ? "jpeg"
                : ((bytes.Length > 3 && bytes[0] == 'B' && bytes[1] == 'M') ? "bmp" : "png"));
            Element("<image x=\"0\" y=\"0\" width=\"" + width + "\" height=\"" + height
                + "\" xlink:href=\"data:image/" + type + ";base64," + Convert.ToBase64String(bytes) + "\"/>");
        }

        // Another canvas drawn into this one at (x, y), scaled to w x h.
        internal void DrawSubCanvas(SvgCanvas other, int x, int y, int w, int h, int transparency)
        {
            if (other == null || transparency >= 255)
                return;
            other.FlushPolyline();
            string opacity = transparency > 0 ? " opacity=\"" + N((255 - transparency) / 255.0) + "\"" : "";
            Element("<svg x=\"" + x + "\" y=\"" + y + "\" width=\"" + w + "\" height=\"" + h + "\" viewBox=\"0 0 "
                + other.width + " " + other.height + "\" preserveAspectRatio=\"none\"" + opacity + ">");
            defs.Append(other.defs);
            body.Append(other.Content());
            body.Append("</svg>\n");
        }

        // Another canvas drawn into this one, turned anticlockwise by angle degrees about its top
        // left, which goes to (x, y).
        internal void DrawTurnedCanvas(SvgCanvas other, double x, double y, double angle)
        {
            other.FlushPolyline();
            Element("<g transform=\"translate(" + N(x) + "," + N(y) + ") rotate(" + N(-angle) + ")\">");
            defs.Append(other.defs);
            body.Append(other.Content());
            body.Append("</g>\n");
        }

        internal void DrawText(ArrayList runs, int startIndex, int endIndex, int x, int y, int color)
        {
            for (int i = startIndex; i < endIndex; ++i)
            {
                TextRun run = (TextRun)runs[i];
                if (run.text == null || run.text.Trim().Length == 0)
                    continue;
                int c = run.color != -1 ? run.color : color;
                string font = "";
                if (run.glyph != null && run.glyph.font != null)
                {
                    System.Drawing.Font f = run.glyph.font;
                    font = " font-family=\"" + Escape(f.OriginalFontName ?? f.FontFamily.Name) + "\" font-size=\"" + N(f.SizeInPoints * 96 / 72) + "\""
                        + (f.Bold ? " font-weight=\"bold\"" : "") + (f.Italic ? " font-style=\"italic\"" : "");
                }
                // The baseline lies at y - m (the run's y is measured up from the line top).
                Element("<text x=\"" + N(x + run.left + run.xOffset) + "\" y=\"" + N(y - run.top - run.yOffset) + "\"" + font
                    + Paint("fill", c) + " xml:space=\"preserve\">" + Escape(run.text) + "</text>");
            }
        }

        // The band between two lines, coloured by which line is on top.
        internal void DrawSplineBand(bool horizontal, LineObj firstLine, LineObj secondLine, int risingColor, int fallingColor,
            int risingGapColor, int fallingGapColor, int indexOffset, int valueOffset, int pointCount, int plotExtent)
        {
            double prev1 = 0, prev2 = 0;
            bool hasPrev = false;
            for (int i = 0; i < pointCount; ++i)
            {
                double v1 = firstLine.getY(i), v2 = secondLine.getY(i);
                bool gap = firstLine.isGap || secondLine.isGap;
                bool valid = v1 != Chart.NoValue && v2 != Chart.NoValue;
                if (valid && hasPrev)
                {
                    int c = (v1 + prev1 >= v2 + prev2) ? (gap ? risingGapColor : risingColor) : (gap ? fallingGapColor : fallingColor);
                    double[] a = { i - 1, i, i, i - 1 };
                    double[] b = { prev1, v1, v2, prev2 };
                    double[] px = new double[4], py = new double[4];
                    for (int k = 0; k < 4; ++k)
                    {
                        double idx = indexOffset + a[k], val = valueOffset + b[k];
                        px[k] = horizontal ? idx : val;
                        py[k] = horizontal ? val : idx;
                    }
                    DrawCurve(px, py, Transparent, c);
                }
                hasPrev = valid;
                prev1 = v1;
                prev2 = v2;
            }
        }

        //
        // Dynamic colours
        //

        private string Stops(int[] c, double from, double span)
        {
            StringBuilder s = new StringBuilder();
            for (int i = 0; i + 1 < c.Length; i += 2)
            {
                int color = owner.getARGBColor(c[i + 1]);
                s.Append("<stop offset=\"").Append(N(span > 0 ? (c[i] - from) / span : 0)).Append("\" stop-color=\"#")
                    .Append((color & 0xFFFFFF).ToString("x6")).Append("\" stop-opacity=\"")
                    .Append(N((255 - ((color >> 24) & 0xFF)) / 255.0)).Append("\"/>");
            }
            return s.ToString();
        }

        private void Gradient(int id, string element, string attrs, string stops)
        {
            FlushPolyline();
            string name = NewId("g");
            defs.Append('<').Append(element).Append(" id=\"").Append(name).Append("\" gradientUnits=\"userSpaceOnUse\"")
                .Append(attrs).Append('>').Append(stops).Append("</").Append(element).Append(">\n");
            paints[id] = "url(#" + name + ")";
        }

        private void Linear(int id, double x1, double y1, double x2, double y2, int[] c, bool periodic)
        {
            double from = c[0], span = c[c.Length - 2] - c[0];
            // The gradient line covers positions c[0] to the last position, from 0 to 256 of the segment.
            double fx = x1 + (x2 - x1) * from / 256, fy = y1 + (y2 - y1) * from / 256;
            double tx = x1 + (x2 - x1) * (from + span) / 256, ty = y1 + (y2 - y1) * (from + span) / 256;
            Gradient(id, "linearGradient", " x1=\"" + N(fx) + "\" y1=\"" + N(fy) + "\" x2=\"" + N(tx) + "\" y2=\"" + N(ty) + "\""
                + (periodic ? " spreadMethod=\"repeat\"" : ""), Stops(c, from, span));
        }

        private void Radial(int id, int cx, int cy, int rx, int ry, int[] c, bool periodic)
        {
            double from = c[0], span = c[c.Length - 2] - c[0];
            double r = Math.Max(rx, 1) * (from + span) / 256;
            Gradient(id, "radialGradient", " cx=\"" + cx + "\" cy=\"" + cy + "\" r=\"" + N(r) + "\" gradientTransform=\"translate("
                + cx + "," + cy + ") scale(1," + N((double)Math.Max(ry, 1) / Math.Max(rx, 1)) + ") translate(" + (-cx) + "," + (-cy) + ")\""
                + (periodic ? " spreadMethod=\"repeat\"" : ""), Stops(c, from * 256 / (from + span), span * 256 / (from + span)));
        }

        // A gradient along an angle from (x, y) over 256 * scale pixels, angle 0 running down and
        // 90 running left.
        private void Angled(int id, int[] c, double angle, double scale, double x, double y, bool periodic)
        {
            double a = angle * Math.PI / 180, len = 256 * scale;
            Linear(id, x, y, x - Math.Sin(a) * len, y + Math.Cos(a) * len, c, periodic);
        }

        // Paint of a fill that SVG has no form for: its colour at the canvas centre.
        private void Sampled(int id)
        {
            paints.Remove(id);
        }

        internal void AddColorFill(int id, int color, int dashPattern)
        {
            Sampled(id);
            StringBuilder d = new StringBuilder();
            for (int p = dashPattern; p != 0; p >>= 8)
                if ((p & 0xFF) != 0)
                    d.Append(d.Length > 0 ? "," : "").Append(p & 0xFF);
            if (d.Length > 0)
                dashes[id] = d.ToString();
        }

        internal void AddOpacityFill(int id, int color, double brightness) { Sampled(id); }

        internal void AddImageFill(int id, int[] c, int w, int h, int startX, int startY)
        {
            FlushPolyline();
            string name = NewId("p");
            SvgCanvas tile = new SvgCanvas(owner);
            tile.SetCanvas(w, h, Transparent);
            tile.DrawPixels(c, w, 0, 0);
            defs.Append("<pattern id=\"").Append(name).Append("\" patternUnits=\"userSpaceOnUse\" x=\"").Append(startX).Append("\" y=\"")
                .Append(startY).Append("\" width=\"").Append(w).Append("\" height=\"").Append(h).Append("\">").Append(tile.Content()).Append("</pattern>\n");
            paints[id] = "url(#" + name + ")";
        }

        internal void AddImageFill(int id, string filename, int startX, int startY) { Sampled(id); }

        internal void AddLinearFill(int id, int startX, int startY, int endX, int endY, int startColor, int endColor)
        {
            AddLinearFill(id, startX, startY, endX, endY, startColor, endColor, true);
        }

        internal void AddLinearFill(int id, int startX, int startY, int endX, int endY, int startColor, int endColor, bool periodic)
        {
            Linear(id, startX, startY, endX, endY, new int[] { 0, startColor, 256, endColor }, periodic);
        }

        internal void AddGradientFill(int id, int startX, int startY, int endX, int endY, int[] c, bool periodic)
        {
            Linear(id, startX, startY, endX, endY, c, periodic);
        }

        internal void AddAngleGradient(int id, int[] c, double angle, double scale, int startX, int startY, bool periodic)
        {
            Angled(id, c, angle, scale, startX, startY, periodic);
        }

        internal void AddRotatedGradient(int id, int[] c, double angle, double scale, double ratio)
        {
            // The gradient spans the canvas along the angle, moved back by ratio of that span.
            double a = angle * Math.PI / 180, dx = -Math.Sin(a), dy = Math.Cos(a);
            double w = Math.Max(width - 1, 1), h = Math.Max(height - 1, 1);
            double[] d = { 0, dx * w, dy * h, dx * w + dy * h };
            double min = Math.Min(Math.Min(d[0], d[1]), Math.Min(d[2], d[3]));
            double span = Math.Max(Math.Max(d[0], d[1]), Math.Max(d[2], d[3])) - min;
            double start = min + ratio * span;
            Angled(id, c, angle, scale * span / 256, dx * start, dy * start, false);
        }

        internal void AddIndexedFill(int id, int cx, int cy, int rx, int ry, int startColor, int endColor, bool periodic)
        {
            Radial(id, cx, cy, rx, ry, new int[] { 0, startColor, 256, endColor }, periodic);
        }

        internal void AddRingFill(int id, int cx, int cy, int rx, int ry, int[] c, bool periodic)
        {
            Radial(id, cx, cy, rx, ry, c, periodic);
        }

        internal void AddPaletteFill(int id, int[] colors, int color, double angle, double period, double ratio) { Sampled(id); }

        internal void AddArcFill(int id, int[] colors, int color, double angle, double period, int offsetX, int offsetY, bool periodic) { Sampled(id); }

        internal void AddAreaFill(int id, int[] colors, int color, int startX, int startY, int endX, int endY, bool periodic) { Sampled(id); }

        internal void AddIndexFill(int id, int[] colors, int color, int cx, int cy, int rx, int ry) { Sampled(id); }

        internal void AddFlatFill(int id, int color, int step) { Sampled(id); }

        internal void AddMatrixFill(int id, int color, int p1, int p2, int p3, int p4, int p5, int p6) { Sampled(id); }

        // A zone colour of an XY chart: one colour below a threshold of an axis and another above.
        // The boundary is found by reading the colour down and across the middle of the canvas,
        // and written as a gradient with a hard stop there.
        internal void AddZoneFill(int id, XYChart chart, Layer layer, Axis axis, double threshold, int belowColor, int aboveColor)
        {
            for (int pass = 0; pass < 2; ++pass)
            {
                bool down = pass == 0;
                int n = down ? height : width;
                int first = owner.getARGBColor(id, down ? width / 2 : 0, down ? 0 : height / 2);
                for (int i = 1; i < n; ++i)
                {
                    int c = owner.getARGBColor(id, down ? width / 2 : i, down ? i : height / 2);
                    if (c == first)
                        continue;
                    string stops = Stops(new int[] { 0, first, i, first, i, c, n, c }, 0, n);
                    Gradient(id, "linearGradient", down ? " x1=\"0\" y1=\"0\" x2=\"0\" y2=\"" + n + "\"" : " x1=\"0\" y1=\"0\" x2=\"" + n + "\" y2=\"0\"", stops);
                    return;
                }
            }
            Sampled(id);
        }

        //
        // Output
        //

        private string Content()
        {
            FlushPolyline();
            return body.ToString() + (clipOpen ? "</g>\n" : "");
        }

        internal void WriteTo(Stream f)
        {
            StringBuilder s = new StringBuilder();
            s.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n");
            s.Append("<svg xmlns=\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" version=\"1.1\" width=\"")
                .Append(width).Append("\" height=\"").Append(height).Append("\" viewBox=\"0 0 ").Append(width).Append(' ').Append(height).Append("\">\n");
            string content = Content();
            string frame = null;
            if (corners != null)
            {
                // Rounded image corners: the drawing is clipped to them and the outside painted.
                string id = NewId("frame");
                int tl = corners[0], tr = corners[1], br = corners[2], bl = corners[3];
                string d = "M" + tl + ",0 H" + (width - tr) + " A" + tr + "," + tr + " 0 0 1 " + width + "," + tr + " V" + (height - br)
                    + " A" + br + "," + br + " 0 0 1 " + (width - br) + "," + height + " H" + bl + " A" + bl + "," + bl + " 0 0 1 0," + (height - bl)
                    + " V" + tl + " A" + tl + "," + tl + " 0 0 1 " + tl + ",0 Z";
                defs.Append("<clipPath id=\"").Append(id).Append("\"><path d=\"").Append(d).Append("\"/></clipPath>\n");
                frame = id;
                if (cornerColor != Transparent)
                    s.Append("<rect width=\"").Append(width).Append("\" height=\"").Append(height).Append('"').Append(Paint("fill", cornerColor)).Append("/>\n");
            }
            s.Append("<defs>\n").Append(defs).Append("</defs>\n");
            s.Append("<g");
            if (scaleX != 1 || scaleY != 1)
                s.Append(" transform=\"scale(").Append(N(scaleX)).Append(',').Append(N(scaleY)).Append(")\"");
            if (frame != null)
                s.Append(" clip-path=\"url(#").Append(frame).Append(")\"");
            if (shadowFilter != null)
                s.Append(" filter=\"url(#").Append(shadowFilter).Append(")\"");
            s.Append(">\n").Append(content).Append("</g>\n</svg>\n");
            byte[] bytes = new UTF8Encoding(false).GetBytes(s.ToString());
            f.Write(bytes, 0, bytes.Length);
            f.Flush();
        }

        private static string Escape(string text)
        {
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        // Collects the outline of a filled shape, piece by piece, and writes it when it is filled.
        internal class PathRecorder
        {
            private StringBuilder path = new StringBuilder();
            private double lastX = double.NaN, lastY = double.NaN;

            // begin a new shape
            internal void Begin()
            {
                path.Length = 0;
                lastX = lastY = double.NaN;
            }

            private void MoveTo(double x, double y)
            {
                if (x != lastX || y != lastY)
                    path.Append(path.Length == 0 ? "M" : " M").Append(N(x)).Append(',').Append(N(y));
            }

            // a straight edge
            internal void AddLine(double x1, double y1, double x2, double y2, int color, bool antiAlias)
            {
                MoveTo(x1, y1);
                path.Append(" L").Append(N(x2)).Append(',').Append(N(y2));
                lastX = x2;
                lastY = y2;
            }

            // an elliptical arc of under half a turn, clockwise from the start to the end offset
            // (offsets from the centre, y up)
            internal void AddArc(double cx, double cy, int rx, int ry, double startX, double startY, double endX, double endY, int color)
            {
                Arc(cx, cy, rx, ry, startX, startY, endX, endY, false);
            }

            // an elliptical arc over the angles spanStart to spanEnd (clockwise from the top)
            internal void AddArcSpan(double cx, double cy, int rx, int ry, double spanStart, double spanEnd, double startX, double startY,
                double endX, double endY, int color, bool flip)
            {
                double span = NumericUtil.PositiveModuloDouble(spanEnd - spanStart, 360);
                Arc(cx, cy, rx, ry, startX, startY, endX, endY, span > 180);
            }

            private void Arc(double cx, double cy, int rx, int ry, double startX, double startY, double endX, double endY, bool large)
            {
                MoveTo(cx + startX, cy - startY);
                lastX = cx + endX;
                lastY = cy - endY;
                path.Append(" A").Append(rx).Append(',').Append(ry).Append(" 0 ").Append(large ? '1' : '0').Append(" 1 ")
                    .Append(N(lastX)).Append(',').Append(N(lastY));
            }

            // fill the shape
            internal void Fill(SvgCanvas canvas, int color, bool windingMode, bool skipEdges)
            {
                if (path.Length > 0)
                    canvas.Element("<path d=\"" + path + "\"" + canvas.Paint("fill", color)
                        + (windingMode ? "" : " fill-rule=\"evenodd\"") + "/>");
                Begin();
            }
        }
    }
}
