/*
 * ShapeSprite turns a symbol description into a bitmap and draws it. The description is an
 * external DrawArea, an image file, or a shape id with size, colors and border width. A setter or
 * Configure picks the source, Prepare creates the bitmap, ResolveColors replaces -1 colors and
 * renders the shape into it, and GetResult or Draw use the result, so the calls must come in that
 * order. ImageBlock follows this sequence for its @style symbols.
 */
using System;

namespace ChartDirector.Internal
{
    class ShapeSprite
    {
        /// <summary>
        /// When set, this area takes priority over image and shape in both GetResult and Draw.
        /// </summary>
        private DrawArea externalImage;
        private DrawArea image;
        private string imageFile;
        private int shape;
        /// <summary>
        /// Custom outline for DrawShape; when null it is looked up from the shape id on first use
        /// and then kept.
        /// </summary>
        private int[] points;
        private int width;
        private int height;
        private int fillColor;
        private int edgeColor;
        private int lineWidth;

        /// <summary>
        /// Clears the three possible sources and the shape id so that only the latest setter or
        /// Configure call decides what is drawn; size, colors and points are left unchanged.
        /// </summary>
        private void Reset()
        {
            externalImage = null;
            image = null;
            imageFile = null;
            this.shape = 0;
        }

        internal void SetImageFile(string fileName)
        {
            this.Reset();
            imageFile = fileName;
        }

        internal void SetExternalImage(DrawArea area)
        {
            this.Reset();
            externalImage = area;
        }

        /// <summary>
        /// A negative borderWidth is clamped to 0. Colors may be -1 and are resolved later in
        /// ResolveColors.
        /// </summary>
        internal void Configure(int shapeId, int symbolWidth, int symbolHeight, int mainColor, int borderColor, int borderWidth)
        {
            this.Reset();
            this.shape = shapeId;
            this.width = symbolWidth;
            this.height = symbolHeight;
            this.fillColor = mainColor;
            this.edgeColor = borderColor;
            this.lineWidth = Math.Max(0, borderWidth);
        }

        /// <summary>
        /// Square variant: size is used for both width and height.
        /// </summary>
        internal void Configure(int shapeId, int size, int mainColor, int borderColor, int borderWidth)
        {
            this.Configure(shapeId, size, size, mainColor, borderColor, borderWidth);
        }

        /// <summary>
        /// Uses shape id 14 and assigns the points after Configure, which matters because Configure
        /// calls Reset.
        /// </summary>
        internal void SetPoints(int[] shapePoints, int size, int mainColor, int borderColor)
        {
            this.Configure(14, size, mainColor, borderColor, 1);
            this.points = shapePoints;
        }

        /// <summary>
        /// Creates the bitmap that ResolveColors later draws into; it does nothing when an external
        /// image is set.
        /// </summary>
        internal void Prepare(DrawArea owner)
        {
            if (externalImage == null)
            {
                if (this.shape != 0)
                {
                    //
                    // ensure the width and height are odd for some specific symbols
                    //
                    if ((this.shape == Chart.GlassSphereShape) || (this.shape == Chart.GlassSphere2Shape) ||
                        (this.shape == Chart.SolidSphereShape) || (this.shape == Chart.CircleShape) ||
                        (this.shape == 8))
                    {
                        // Rounding even sizes up to odd keeps the center on a whole pixel, since
                        // DrawShape uses w/2 as the radius: width 10 becomes 11, and the shape
                        // spans x..x+10 around x+5.
                        if (this.width % 2 == 0)
                        {
                            this.width = this.width + 1;
                        }
                        if (this.height % 2 == 0)
                        {
                            this.height = this.height + 1;
                        }
                    }

                    //
                    // create the image
                    //
                    image = owner.CreateSubArea(this.width, this.height);
                }
                else if ((imageFile != null) && (imageFile.Length > 0))
                {
                    //
                    // load the image as the symbol
                    //
                    image = owner.CreateSubArea(1, 1);
                    // The 1x1 area is only a starting size; load sets the real dimensions.
                    image.load(imageFile);
                }
            }
        }

        /// <summary>
        /// Must run after Prepare, because for a shape it draws into the image that Prepare
        /// created.
        /// </summary>
        internal void ResolveColors(DrawArea owner, int mainColor, int borderColor)
        {
            //
            // Resolve auto border and fill colors
            //
            if (this.fillColor == -1)
            {
                // Only a -1 stored at Configure time is replaced, using the owner's getARGBColor
                // of the argument.
                this.fillColor = owner.getARGBColor(mainColor);
            }
            if (this.edgeColor == -1)
            {
                this.edgeColor = owner.getARGBColor(borderColor);
            }

            if (externalImage == null && this.shape != 0)
            {
                this.DrawPreservingPalette(image, 0, 0, this.width, this.height);
            }
        }

        internal DrawArea GetResult()
        {
            // An external image takes priority; otherwise this is the bitmap from Prepare, which
            // may be null if nothing was configured.
            return (externalImage != null)?externalImage : image;
        }

        /// <summary>
        /// x and y are the symbol's center, because image sources are cloned with Chart.Center and
        /// shapes are offset by half the size.
        /// </summary>
        internal void Draw(DrawArea target, int x, int y, int w, int h)
        {
            if (w <= 0 || h <= 0)
            {
                return;
            }

            if (externalImage != null)
            {
                externalImage.clone(target, x, y, Chart.Center, w, h);
            }
            else if (this.shape == 0 && image != null)
            {
                image.clone(target, x, y, Chart.Center, w, h);
            }
            else if (this.shape != 0)
            {
                // The prepared bitmap is reused only when w and h equal the prepared size and
                // IsOpaque is false for the fill color and for the edge color (the edge check is
                // skipped when the edge is -65529). In every other case the shape is redrawn.
                if (w == this.width && h == this.height &&
                    (!target.IsOpaque(this.fillColor) && (this.edgeColor == -65529 || !target.IsOpaque(this.edgeColor))))
                {
                    //
                    // if all geometry params are the same as used for the prepared image, copy the
                    // prepared image directly.
                    //
                    image.clone(target, x, y, Chart.Center);
                }
                else
                {
                    //
                    // if geometry params are different, draw the symbol directly at the requested size.
                    //
                    this.DrawPreservingPalette(target, x - (w / 2), y - (h / 2), w, h);
                }
            }
        }

        /// <summary>
        /// The sphere branches of DrawShape overwrite palette entry -65529 on the area. This saves
        /// that entry's color first and restores it afterwards, so the change does not outlast the
        /// draw.
        /// </summary>
        private void DrawPreservingPalette(DrawArea area, int x, int y, int w, int h)
        {
            int savedColor = area.getARGBColor(-65529);
            this.DrawShape(area, x, y, w, h);
            area.SetPaletteEntry(savedColor, -65529);
        }

        private void DrawShape(DrawArea area, int x, int y, int w, int h)
        {
            int fill = this.fillColor;
            int edge = this.edgeColor;
            if (this.shape == 8)
            {
                // Shape 8 draws two lines that cross at the center. Using halfWidth*2 instead of w
                // keeps both lines symmetric: w=11 gives a span of x..x+10 around x+5.
                int halfWidth = w / 2;
                int halfHeight = h / 2;

                area.line(x + halfWidth, y, x + halfWidth,
                    y + (halfHeight * 2), fill, this.lineWidth);
                area.line(x, y + halfHeight, x + (halfWidth * 2),
                    y + halfHeight, fill, this.lineWidth);
                return;
            }
            else if (this.shape == 9)
            {
                // Shape 9 draws the two corner-to-corner diagonals of the w×h box.
                area.line(x, y, x + w - 1, y + h - 1, fill, this.lineWidth);
                area.line(x, y + h - 1, x + w - 1, y, fill, this.lineWidth);
                return;
            }
            else if (this.shape == Chart.GlassSphereShape)
            {
                int radiusX = w / 2;
                int radiusY = h / 2;

                // The base gradient is centered on the ellipse. The second gradient is centered
                // radiusY/2 lower, with 4/5 and 3/4 of the radii, and takes the base result as its
                // color.
                int baseColor = area.RadialGradientFill(new int[]
                        { 0, 1024, 208, 1024, 256, 640 },
                        null, fill, x + radiusX, y + radiusY, radiusX, radiusY);

                int sphereColor = area.RadialGradientFill(new int[]
                        { 0, 1024, 256, 512 },
                        null, baseColor, x + radiusX, y + radiusY + (radiusY / 2),
                        radiusX * 4 / 5, radiusY * 3 / 4);

                area.SetPaletteEntry(sphereColor, -65529);
                area.circle(x + radiusX, y + radiusY, radiusX, radiusY, sphereColor, sphereColor);

                int highlightX = x + radiusX;
                // The highlight ellipse is centered at 6/10 of radiusY and has radii of 13/20 and
                // 5/10. For radius 5 this gives center y+3 and vertical radius 2, so its top is
                // y+1. For radius 2 its top would be y, so it is moved down one pixel.
                int highlightY = y + (radiusY * 6)/10;
                int highlightRadiusX = radiusX*13 / 20;
                int highlightRadiusY = radiusY*5 / 10;

                if ((highlightY - highlightRadiusY) == y)
                {
                    highlightY++;
                }

                int highlightAlpha = 64;
                // Highlight alpha starts at 64. For a fill alpha of 128 it becomes 255 -
                // 191*127/255 = 160. When fillColor is -16777216, fillAlpha is 255 and the result
                // is 255.
                int fillAlpha = this.fillColor>> 24 & 255;
                if ((fillAlpha != 255) || (this.fillColor == -16777216))
                {
                    highlightAlpha = 255 - (255 - highlightAlpha) * (255 - fillAlpha) / 255;
                }

                // Vertical gradient from the highlight's top edge down to half its radius below
                // its center.
                int highlightColor = area.linearGradientColor(0, highlightY - highlightRadiusY, 0,
                        highlightY + (highlightRadiusY / 2), (highlightAlpha << 24) | 16777215, -16777216);

                area.DrawEllipseEdged(highlightX, highlightY, highlightRadiusX, highlightRadiusY, 0, 0, highlightColor, highlightColor, 1, highlightColor, true);
                return;
            }
            else if (this.shape == Chart.SolidSphereShape)
            {
                int radiusX = w / 2;
                int radiusY = h / 2;

                int baseColor = area.RadialGradientFill(new int[]
                        { 0, 1024, 208, 1024, 256, 640 }, null,
                        fill, x + radiusX, y + radiusY, radiusX, radiusY);

                // Unlike the glass sphere, the second gradient here is centered radiusY/2 below
                // the top and uses the full radii.
                int sphereColor = area.RadialGradientFill(new int[]
                        { 0, 4096, 256, 512 }, null, baseColor,
                        x + radiusX, y + (radiusY / 2), radiusX, radiusY);

                area.SetPaletteEntry(sphereColor, -65529);
                area.circle(x + radiusX, y + radiusY, radiusX, radiusY, sphereColor, sphereColor);
                return;
            }
            else if (this.shape == Chart.GlassSphere2Shape)
            {
                int radiusX = w / 2;
                int radiusY = h / 2;

                int baseColor = area.RadialGradientFill(new int[]
                            { 0, 1024, 180, 1024, 200, 980, 220, 930, 240, 800, 256, 384 }, null,
                            fill, x + radiusX, y + radiusY, radiusX, radiusY);

                // Vertical gradient across the full height, from y to y + 2*radiusY, layered over
                // the radial base.
                int sphereColor = area.LinearGradientFill(new int[]
                            { 0, 384, 176, 1000, 256, 1280 }, null, baseColor, 0, y, 0, y + (2 * radiusY));

                area.SetPaletteEntry(sphereColor, -65529);

                area.circle(x + radiusX, y + radiusY, radiusX, radiusY,
                    sphereColor, sphereColor);

                int highlightX = x + radiusX;
                int highlightY = y + radiusY*6 / 10;
                int highlightRadiusX = radiusX * 13 / 20;
                int highlightRadiusY = radiusY*5 / 10;
                if ((highlightY - highlightRadiusY) == y)
                {
                    highlightY++;
                }

                int highlightAlpha = 64;
                int fillAlpha = this.fillColor >> 24 & 255;
                if ((fillAlpha != 255) || (this.fillColor == -16777216))
                {
                    highlightAlpha = 255 - (255 - highlightAlpha) * (255 - fillAlpha) / 255;
                }
                int highlightColor = area.linearGradientColor(0, highlightY - highlightRadiusY,
                        0, highlightY + (highlightRadiusY / 2),
                        (highlightAlpha << 24) | 16777215, -16777216);

                area.DrawEllipseEdged(highlightX, highlightY, highlightRadiusX, highlightRadiusY, 0, 0, highlightColor,
                       highlightColor, 1, highlightColor, true);
                return;
            }
            else
            {
                if (this.points == null)
                {
                    // The looked-up points are stored in the field, so the lookup happens only
                    // once per sprite.
                    this.points = Chart.GetPatternPoints(this.shape);
                }
                // If there are no points, or fewer than 6 values, an ellipse is drawn with the
                // edge and fill colors instead of a polygon.
                if (this.points == null || this.points.Length < 6)
                {
                    int radiusX = w / 2;
                    int radiusY = h / 2;

                    area.circle(x + radiusX, y + radiusY, radiusX, radiusY, edge, fill);
                    return;
                }
                // The polygon is anchored at the horizontal center and bottom row with no
                // rotation. Point coordinates are scaled by (w-1)/1000 and (h-1)/1000, so 1000
                // maps to the far edge: w=11 gives 0.01 pixel per unit.
                area.DrawRotatedPolygon(this.points, x + ((w - 1) / 2.0), y + h - 1, 0.0,
                    (w - 1) / 1000.0, (h - 1) / 1000.0, edge, fill);
            }
        }
    }
}
