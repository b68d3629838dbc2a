namespace ChartDirector.Internal
{
    /// <summary>
    /// An image or marker symbol laid out as if it were a text block. After construction at least
    /// one of img and customShapeObj is non-null, and the size and drawing methods rely on that.
    /// </summary>
    class ImageBlock : TTFText
    {
        private DrawArea ownerDrawArea;
        private DrawArea img;
        private IIconSource customShapeObj;

        //
        // Load an image from a file
        // owner: Owner drawArea.
        // imageFile: The image file name, which can be in multiple formats and can be in memory or on file.
        // width: The desired width of the image. Use -1 to use the loaded image's original width.
        // height: The desired height of the image. Use -1 to use the loaded image's original height.
        // fillColor: The main color of a symbol.
        // edgeColor: The edge color of a symbol. Use -1 to use the main color.
        //
        internal ImageBlock(DrawArea owner, string imageFile, int width, int height, int fillColor, int edgeColor)
        {
            ownerDrawArea = owner;
            img = null;
            customShapeObj = null;

            // A null or empty name skips all loading and falls through to the blank substitute at
            // the end, which is 1x1 when both sizes are -1.
            if (!NumericUtil.IsNullOrEmptyString(imageFile))
            {
                bool isSymbol = false;
                // A name must be longer than two characters to count as a symbol, so "@" or "@x"
                // are treated as file names. "@@n" looks up registered shape n, parsing n as a
                // number and truncating it.
                if ((imageFile.Length > 2) && (imageFile[0] == '@'))
                {
                    if (imageFile[1] == '@')
                    {
                        //
                        // customized shape
                        //
                        customShapeObj = owner.getRegisteredShape((int) NumericUtil.ParseDouble(imageFile.Substring(2)));
                        isSymbol = true;
                    }
                    else
                    {
                        //
                        // @styleName(param)
                        //
                        string styleName = imageFile.Substring(1).Trim().ToLower();
                        // This value means no parameter was given. The checks below compare
                        // against it exactly, so it must stay the same everywhere.
                        double param = 1.70000000E+308D;
                        // The search starts at index 1, so the separator is never the first
                        // character. Either "(" or a space can introduce the parameter, as in
                        // "star(7)" or "star 7".
                        int paramPos = styleName.IndexOf('(', 1);
                        if (paramPos == -1)
                        {
                            paramPos = styleName.IndexOf(' ', 1);
                        }
                        if (paramPos != -1)
                        {
                            if (styleName[styleName.Length - 1] == ')')
                            {
                                // A closing ")" is dropped along with the "(". For "star(7)", the
                                // length is 7 and paramPos is 4, so Substring(5, 1) gives "7".
                                param = NumericUtil.ParseDouble(styleName.Substring(paramPos + 1, styleName.Length - paramPos - 2));
                            }
                            else
                            {
                                param = NumericUtil.ParseDouble(styleName.Substring(paramPos + 1));
                            }
                            styleName = styleName.Substring(0, paramPos);
                        }

                        // Zero means the name is not recognised. isSymbol then stays false, and
                        // the whole string, including the "@", is treated as a file name.
                        int shape = 0;
                        if (styleName.Equals("square"))
                        {
                            shape = Chart.SquareShape;
                        }
                        else if (styleName.Equals("diamond"))
                        {
                            shape = Chart.DiamondShape;
                        }
                        else if (styleName.Equals("triangle"))
                        {
                            shape = Chart.TriangleShape;
                        }
                        else if (styleName.Equals("righttriangle"))
                        {
                            shape = Chart.RightTriangleShape;
                        }
                        else if (styleName.Equals("lefttriangle"))
                        {
                            shape = Chart.LeftTriangleShape;
                        }
                        else if (styleName.Equals("invertedtriangle"))
                        {
                            shape = Chart.InvertedTriangleShape;
                        }
                        else if (styleName.Equals("circle"))
                        {
                            shape = Chart.CircleShape;
                        }
                        else if (styleName.Equals("glasssphere"))
                        {
                            shape = Chart.GlassSphereShape;
                        }
                        else if (styleName.Equals("glasssphere2"))
                        {
                            shape = Chart.GlassSphere2Shape;
                        }
                        else if (styleName.Equals("solidsphere"))
                        {
                            shape = Chart.SolidSphereShape;
                        }
                        else if (styleName.Equals("star"))
                        {
                            int starPoints;
                            if (param != 1.70000000E+308D)
                            {
                                starPoints = (int) param;
                            }
                            else
                            {
                                starPoints = 5;
                            }
                            shape = Chart.StarShape(starPoints);
                        }
                        else if (styleName.Equals("polygon"))
                        {
                            int polygonSides;
                            if (param != 1.70000000E+308D)
                            {
                                polygonSides = (int) param;
                            }
                            else
                            {
                                polygonSides = 5;
                            }
                            shape = Chart.PolygonShape(polygonSides);
                        }
                        else if (styleName.Equals("polygon2"))
                        {
                            int polygon2Sides;
                            if (param != 1.70000000E+308D)
                            {
                                polygon2Sides = (int) param;
                            }
                            else
                            {
                                polygon2Sides = 5;
                            }
                            shape = Chart.Polygon2Shape(polygon2Sides);
                        }
                        else if (styleName.Equals("cross"))
                        {
                            int crossShape;
                            if (param != 1.70000000E+308D)
                            {
                                crossShape = Chart.CrossShape(param);
                            }
                            else
                            {
                                crossShape = Chart.CrossShape();
                            }
                            shape = crossShape;
                        }
                        else if (styleName.Equals("cross2"))
                        {
                            int cross2Shape;
                            if (param != 1.70000000E+308D)
                            {
                                cross2Shape = Chart.Cross2Shape(param);
                            }
                            else
                            {
                                cross2Shape = Chart.Cross2Shape();
                            }
                            shape = cross2Shape;
                        }

                        if (shape != 0)
                        {
                            // A missing dimension borrows the other one. For example, width -1
                            // with height 12 gives a 12x12 symbol.
                            int widthChoice;
                            if (width != -1)
                            {
                                widthChoice = width;
                            }
                            else
                            {
                                widthChoice = height;
                            }
                            int symbolWidth = widthChoice;
                            int heightChoice;
                            if (height != -1)
                            {
                                heightChoice = height;
                            }
                            else
                            {
                                heightChoice = width;
                            }
                            int symbolHeight = heightChoice;

                            //
                            // when one dimension is -1, keep it the same as the other dimension to make a square symbol
                            //
                            if (symbolWidth == -1)
                            {
                                // Both dimensions are -1 here, so the symbol falls back to 7x7.
                                int defaultSize = 7;
                                symbolHeight = defaultSize;
                                symbolWidth = defaultSize;
                            }
                            // A size of zero or below creates no image, but the name still counts
                            // as a symbol. The blank substitute below then supplies a 1x1 area.
                            if (symbolWidth > 0)
                            {
                                ShapeSprite sprite = new ShapeSprite();
                                // An edge color of -1 means the edge is drawn in the fill color.
                                sprite.Configure(shape, symbolWidth, symbolHeight, fillColor, (edgeColor != -1)? edgeColor : fillColor, 1);
                                // Prepare must run first because it creates the area and may round
                                // the size up to odd. ResolveColors then draws into that area, and
                                // GetResult returns it.
                                sprite.Prepare(owner);
                                sprite.ResolveColors(owner, fillColor, edgeColor);
                                img = sprite.GetResult();
                            }
                            isSymbol = true;
                        }
                    }
                }

                if (!isSymbol)
                {
                    // cacheKey stays null for names starting with "*". Such images are never
                    // looked up in the cache or registered in it.
                    string cacheKey = null;

                    if (imageFile[0] == '*')
                    {
                        //
                        // Obsoleted feature. Ignore.
                        //
                    }
                    else
                    {
                        //
                        // Remove "\@" as it is now obsolete
                        //
                        if ((imageFile.Length > 1) && (imageFile[0] == '\\') && (imageFile[1] == '@'))
                        {
                            imageFile = imageFile.Substring(1);
                        }

                        //
                        // The image will be cached using the filename with size as key. If the image
                        // is already in the cache, we do not need to load it again.
                        //
                        cacheKey = imageFile + ":" + width + "," + height;
                        img = owner.FindNamedArea(cacheKey);
                    }

                    //
                    // This is not in the cache - we need to load the image
                    //
                    if (img == null)
                    {
                        //
                        // load the image
                        //
                        img = owner.CreateSubArea(1, 1);
                        img.load(imageFile);

                        //
                        // resize the image, maintaining aspect ratio if necessary
                        //
                        if ((width != -1 && width != img.getWidth()) || (height != -1 && height != img.getHeight()))
                        {
                            // At most one dimension is derived here, because the condition above
                            // requires at least one of them to be given.
                            if (width == -1)
                            {
                                // The width is scaled to keep the aspect ratio. A 200x100 image
                                // asked for height 50 gets width round(200*50/100) = 100.
                                width = (int) NumericUtil.RoundHalfUp(((double) img.getWidth() * height) / (img.getHeight()));
                            }

                            if (height == -1)
                            {
                                height = (int) NumericUtil.RoundHalfUp(((double) img.getHeight() * width) / (img.getWidth()));
                            }

                            img.resize(width, height);
                        }

                        //
                        // save the image in the cache
                        //
                        if (cacheKey != null)
                        {
                            // The area is registered after resizing, so later cache hits get the
                            // resized area. That one area is then shared by every block with the
                            // same key.
                            owner.RegisterNamedArea(cacheKey, img);
                        }
                    }
                }
            }

            // Here width and height may still be -1. Math.Max keeps the blank area at least 1x1.
            if (img == null && customShapeObj == null)
            {
                //
                // couldn't load image - substitute it with a blank image
                //
                img = owner.CreateSubArea(System.Math.Max(1, width), System.Math.Max(1, height));
            }
        }

        //
        // Get the width of the image
        //
        public override int getWidth()
        {
            // A registered shape reports its own size. The requested width and height are not
            // applied to it.
            if (customShapeObj != null)
            {
                return customShapeObj.GetWidth();
            }
            else
            {
                return img.getWidth();
            }
        }

        //
        // Get the height of the image
        //
        public override int getHeight()
        {
            if (customShapeObj != null)
            {
                return customShapeObj.GetHeight();
            }
            else
            {
                return img.getHeight();
            }
        }

        //
        // Get the distance between baselines
        //
        public override int getLineDistance()
        {
            // The image sits wholly above the baseline, so the line distance and ascender both
            // equal its height and the descender is 0.
            return getHeight();
        }

        //
        // Get the distance from the top of text to the baseline
        //
        public override int getAscender()
        {
            return getHeight();
        }

        //
        // Get the distance from the baseline to the bottom of the text
        //
        public override int getDescender()
        {
            return 0;
        }

        //
        // This method is provided for backwards compatibility only.
        //
        // Draw the image on the owner DrawArea at X,Y using the given alignment.
        //
        public override void DrawAligned(int x, int y, int color, int alignment)
        {
            // This always draws on the owner given to the constructor.
            drawOn(ownerDrawArea, x, y, color, alignment);
        }

        //
        // Draws the image on a DrawArea.
        //
        // target: the DrawArea to draw on.
        // x: the x coord of the anchor point.
        // y: the y coord of the anchor point.
        // alignment: the alignment of the image relative to the anchor point
        //
        internal override void drawOn(DrawArea target, int x, int y, int color, int alignment)
        {
            if (customShapeObj == null)
            {
                //
                // draw the image
                //
                target.merge(img, x, y, alignment, 0);
            }
            else
            {
                //
                // draw the custom shape
                //
                customShapeObj.Draw(target, x - DrawArea.ScaleByMode(getWidth(), alignment),
                    y - DrawArea.ScaleByOtherMode(getHeight(), alignment));
            }
        }

        /////////////////////////////////////////////////////////////////////////////
        // "internal" methods
        /////////////////////////////////////////////////////////////////////////////

        //
        // Set up the class for layout of a paragraph of given width and height, starting at the
        // top of the paragraph.
        //
        // width: Width of the placement bounding box.
        // height: Height of the placement bounding box.
        // wrap: 1 to allow word wrapping to ensure the text fits into the bounding box.
        //     0 to disable word wrapping and place all text on one line.
        //
        // Returns true if the layout is successful, and the layout has text to be drawn.
        //
        internal override bool startLayout(int width, int height, int wrap)
        {
            //
            // always consider the image to have been laid out
            //
            return false;
        }

        //
        // Get the next line. If there are paragrahs to be laid out, the method will return all
        // remaining text to be laid out in the current letter style. The remaining text will be
        // consumed from the current paragraph. When the current paragraph is consumed, the next
        // call to getNextLine will return the next paragraph.
        //
        // Returns the next line. Returns a null pointer if all paragraphs to be laid out are
        // consumed.
        //
        internal override TTFText getNextLine()
        {
            return null;
        }

        //
        // For debugging only
        //
        public override string ToString()
        {
            return "(Image, w=" + getWidth() + ", h=" + getHeight() + ")";
        }
    }
}
