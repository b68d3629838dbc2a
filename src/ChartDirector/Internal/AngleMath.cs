using System;
using System.Collections;
using System.Text;

namespace ChartDirector.Internal
{
    /// <summary>
    /// Stateless static helpers. Methods that take arrays (SwapCoordinatePairs, SimplifyPolyline,
    /// CompactValidPoints, RemoveInvalidSamples) modify them in place.
    /// </summary>
    class AngleMath
    {
        //
        // Alignment positions, laid out like a numeric keypad
        //
        private const int BOTTOM_LEFT = 1;
        private const int BOTTOM = 2;
        private const int BOTTOM_RIGHT = 3;
        private const int LEFT = 4;
        private const int CENTER = 5;
        private const int RIGHT = 6;
        private const int TOP_LEFT = 7;
        private const int TOP = 8;
        private const int TOP_RIGHT = 9;

        // Marker value for points that are absent or removed
        private const double NO_VALUE = 1.7e+308;

        //
        // URL functions
        // 
        /**
         * Add a value to the query parameters of the an URL string.
         * @param url base URL string
         * @param queryParam query parameter
         * @return URL string with "queryParam" added as query parameter
         */
        internal static string AppendQueryParam(string url, string queryParam)
        {
            // An empty URL yields "" whatever queryParam is, so a parameter alone never produces a
            // URL.
            if (NumericUtil.IsNullOrEmptyString(url))
            {
                return "";
            }
            if (url.IndexOf("{queryParam}") != -1)
            {
                //
                // The url contains the "{queryParam}" notation
                //

                // - Change '&' in queryParam to U+001E - the user has to decode it in the URL.
                if (queryParam != null)
                {
                    // Replacing '&' keeps the substituted text from being read as several separate
                    // query parameters.
                    queryParam = queryParam.Replace('&', '\u001E');
                }

                // - Replace "{queryParam}" by queryParam
                return ReplaceText(url, "{queryParam}", queryParam);
            }

            // A null, empty or single-space parameter leaves the URL as given.
            if (NumericUtil.IsNullOrEmptyString(queryParam) || queryParam.Equals(" "))
            {
                return url;
            }

            StringBuilder sb = new StringBuilder(url);
            // A parameter that already starts with '?' or '&' is appended verbatim. Otherwise the
            // separator depends on whether the URL already has a query, e.g. "a.aspx" + "x=1"
            // gives "a.aspx?x=1" and "a.aspx?y=2" + "x=1" gives "a.aspx?y=2&x=1".
            switch (queryParam[0])
            {
                case '?':
                case '&':
                    break;
                default:
                    sb.Append(url.IndexOf('?') == -1 ? '?' : '&');
                    break;
            }
            sb.Append(queryParam);
            return sb.ToString();
        }

        /**
         * Apply "{default}" expansion to an URL string.
         * @param url base URL string
         * @param text string to place in the "url" string
         * @return URL string with the "{default}" string replaced by "text"
         */
        internal static string ReplaceDefaultPlaceholder(string url, string text)
        {
            // With no URL the text itself becomes the result, which may be null.
            if (NumericUtil.IsNullOrEmptyString(url))
            {
                return text;
            }
            return ReplaceText(url, "{default}", text);
        }

        /**
         * Perform a string expansion.
         * @param text base string containing placeholders
         * @param placeholder place holder to be replaced in text
         * @param replacement the replacement string
         * @return the text string with the replacement string substituted
         */
        internal static string ReplaceText(string text, string placeholder, string replacement)
        {
            // A null text is returned as null.
            if (text == null)
            {
                return text;
            }
            // A null replacement deletes every occurrence of the placeholder.
            if (replacement == null)
            {
                replacement = "";
            }
            return text.Replace(placeholder, replacement);
        }

        /**
         * Calculate the points for an ellipse. (The points are used in clone/hot spots, and in polygon/draw
         * functions in graphics, etc.)
         * @param xRadius horizontal radius
         * @param yRadius vertical radius
         * @param innerXRadius inner horizontal radius
         * @param innerYRadius inner vertical radius
         * @param startAngle start angle (radians)
         * @param endAngle end angle (radians)
         * @return Int [] an integer array containing the point coordinates.
         */
        internal static int[] ComputeArcCoords(double xRadius, double yRadius, double innerXRadius, double innerYRadius,
            double startAngle, double endAngle)
        {
            //
            // Use 30 degrees as the approximation angle. Bandwidth vs. precision.
            //
            const double ANGLE = Math.PI / 6;

            // Increase the radius a bit to compensate the loss due to the poly-line's edge being
            // on the inside of the ellipse.
            const double SCALE = 1.035;
            xRadius *= SCALE;
            yRadius *= SCALE;
            innerXRadius *= SCALE;
            innerYRadius *= SCALE;

            //
            // Normalize the angle so that the ellipse is point plot from startAngle to endAngle angle.
            //
            if (endAngle < startAngle)
            {
                // Only one full turn is added, so both angles are assumed to lie within one turn
                // of each other.
                endAngle += 2 * Math.PI;
            }

            //
            // Check the angles are valid
            //
            if (startAngle == endAngle)
            {
                // Equal angles give null rather than an empty outline; callers must handle null.
                return null;
            }

            //
            // Approximate the ellipse with straight lines
            //
            int noOfSegments = (int)Math.Max(1, Math.Ceiling((endAngle - startAngle) / ANGLE - 0.05));
            // Number of points equal to the number of segments plus 1. So using a 1 x 1 ellipse with
            // Pi / 2 to Pi segment as an example, the coordinates are 2 segments, 3 points: (1, 0), 
            // (1, 1), (0, 1). If not an ellipse, it is also necessary to include the inner radiuses in the 
            // calculation (the points go from outer to inner points in order to form a polygon). So the 
            // example above is a 4 segment, 6 points: (1,0), (1,1), (0,1), (0, 0.5), (0.5, 0.5), (0.5, 0).
            //
            int[] result;
            // With both inner radii positive the result is a ring sector of 4(n+1) ints: n+1 outer
            // points followed by n+1 inner points in reverse. Otherwise it is a pie slice closed
            // at the center.
            if (innerXRadius > 0 && innerYRadius > 0)
            {
                // Inner and outer points
                result = new int[(noOfSegments + 1) * 4];
            }
            else
            {
                // Only outer points - add the center point as well.
                result = new int[(noOfSegments + 1) * 2 + 2];
                // The trailing (0,0) is the center point, closing the slice back to the origin.
                result[result.Length - 2] = 0;
                result[result.Length - 1] = 0;
            }

            //
            // Populate the result array
            // 
            for (int i = 0; i <= noOfSegments; ++i)
            {
                // Segments are 30 degrees. The 0.05 slack in the count keeps a span that is a
                // whole multiple, e.g. PI/2 = 3 segments, from gaining a fourth through rounding.
                // The last point is clamped to endAngle when the span is not a whole multiple.
                double angle = startAngle + ANGLE * i;
                if (angle > endAngle)
                {
                    angle = endAngle;
                }

                int pos = i * 2;
                double sn = Math.Sin(angle);
                double cs = Math.Cos(angle);
                // Coordinates are relative to the ellipse center. Since x uses sin and y uses
                // -cos, angle 0 points up (negative y) and angles grow clockwise in screen
                // coordinates.
                result[pos] = (int)NumericUtil.RoundHalfUp(xRadius * sn);
                result[pos + 1] = - (int)NumericUtil.RoundHalfUp(yRadius * cs);

                // Save the inner points in reverse order to facilitate drawing polygon
                if (innerXRadius > 0 && innerYRadius > 0)
                {
                    // Inner point i is written from the end of the array backwards, so walking the
                    // array goes along the outer arc and back along the inner arc without
                    // crossing.
                    result[result.Length - 2 - pos] = (int)NumericUtil.RoundHalfUp(innerXRadius * sn);
                    result[result.Length - 1 - pos] = - (int)NumericUtil.RoundHalfUp(innerYRadius * cs);
                }
            }
            return result;
        }


        /**
         * Calculate the points for a line with thickness.
         * @param x1 line start x coor
         * @param y1 line start y coor
         * @param x2 line end x coor
         * @param y2 line end y coor
         * @param thickness line thickness
         * @return Int [] an integer array containing the point coordinates.
         */
        internal static int[] ComputeThickLineCoords(int x1, int y1, int x2, int y2, int thickness)
        {
            // A non-positive thickness gives null.
            if( thickness <= 0)
            {
                return null;
            }

            // Axis-aligned lines return 4 ints (x1, y1, x2, y2) as opposite rectangle corners.
            // Slanted lines return 8 ints as a quadrilateral. AppendAreaShape reads these lengths
            // as "rect" and "poly". A single point (both tests true) becomes a
            // thickness-by-thickness square.
            if (x1 == x2 || y1 == y2)
            {
                // vertical or horizontal lines
                int tohalf = thickness / 2;
                // The odd pixel goes to the far side, e.g. thickness 5 gives 2 before and 3 after,
                // so the width is exactly the thickness.
                int by = thickness - tohalf;
                if (x1 == x2)
                {
                    x1 -= tohalf;
                    x2 += by;
                }
                if (y1 == y2)
                {
                    y1 -= tohalf;
                    y2 += by;
                }
                return new int[] { x1, y1, x2, y2};
            }

            //
            // A normal line - calculate the 4 vertices.
            //
            double lx = x2 - x1;
            double ly = y2 - y1;
            // (-ly, lx) is perpendicular to the line, and scale makes its length the thickness.
            // Example (0,0)-(3,4), thickness 5: scale 1, xt -4, yt 3, th -2, tv 1, bh -2, bv 2,
            // giving (-2,1), (2,-2), (5,2), (1,5).
            double scale = thickness / Math.Sqrt(lx * lx + ly * ly);
            int xt = (int)NumericUtil.RoundHalfUp(-ly * scale);
            int yt = (int)NumericUtil.RoundHalfUp(lx * scale);
            int th = xt / 2;
            int tv = yt / 2;
            // Splitting as th and xt - th keeps the two halves summing to the rounded offset even
            // though integer division truncates toward zero.
            int bh = xt - th;
            int bv = yt - tv;
            int[] ret = new int[8];
            // Vertices run around the outline: both start corners, then the end corners in the
            // opposite side order.
            ret[0] = x1 + th;  ret[1] = y1 + tv;
            ret[2] = x1 - bh;  ret[3] = y1 - bv;
            ret[4] = x2 - bh;  ret[5] = y2 - bv;
            ret[6] = x2 + th;  ret[7] = y2 + tv;
            return ret;
        }

        /**
         * Swap the x and y coordinates of each point.
         * @param points the points
         * @return the points after the transformation.
         */
        internal static int[] SwapCoordinatePairs(int[] points)
        {
            // Swaps in place and returns the same array; the length must be even. Null returns
            // null.
            if (points != null)
            {
                for (int i = 0; i < points.Length; i += 2)
                {
                    NumericUtil.SwapInts(ref points[i], ref points[i + 1]);
                }
            }
            return points;
        }

        /**
         * <summary>Approximate a poly-line with Douglas-Peucker algorithm.</summary>
         * @param xCoords x coordinates of the points (double [] array)
         * @param yCoords y coordinates of the points (double [] array)
         * @param startIndex the starting index for processing (int)
         * @param endIndex the ending index for processing (int)
         * @param threshold the threshold (double)
         * @return nothing - yCoords is updated with 1.7e308 when the points are to be removed from the poly-line.
         */
        internal static void SimplifyPolyline(double[] xCoords, double[] yCoords, int startIndex, int endIndex, double threshold)
        {
            // Needs at least one point between the ends. Points already marked NO_VALUE are
            // skipped, and the two end points are never marked, so both must be real points.
            if (endIndex < startIndex + 2 || threshold <= 0)
            {
                return;
            }

            //
            // Determine the furthest point from the straight line
            // 

            // The straight line
            double ax = xCoords[startIndex];
            double ay = yCoords[startIndex];
            double lx = xCoords[endIndex] - ax;
            double ly = yCoords[endIndex] - ay;
            // len2 is zero when the ends coincide, e.g. a closed loop. Then every point takes the
            // "before the start" branch and is judged by its distance from the start.
            double len2 = lx * lx + ly * ly;

            // The best candidate so far
            int bestIndex = 0;
            double bestDist = 0;
            int endPointIndex = 0;
            double endPointDist = 0; // the furthest point lying beyond either end of the line

            // Compare each point with line
            for (int i = startIndex + 1; i < endIndex; ++i)
            {
                if (yCoords[i] != NO_VALUE)
                {
                    double dx = xCoords[i] - ax;
                    double dy = yCoords[i] - ay;
                    double dotlines = lx * dx + ly * dy;
                    if (dotlines <= 0)
                    {
                        // point lies before the line start - use start point distance
                        double endLineDist = dx * dx + dy * dy;
                        if (endLineDist > endPointDist)
                        {
                            // Save the furthest point as the candidate for end points.
                            endPointIndex = i;
                            endPointDist = endLineDist;
                        }
                    }
                    else if (dotlines > len2)
                    {
                        // point lies beyond the line end - use end point distance
                        double bx = dx - lx;
                        double by = dy - ly;
                        double endLineDist = bx * bx + by * by;
                        if (endLineDist > endPointDist)
                        {
                            // Save the furthest point as the candidate for end points.
                            endPointIndex = i;
                            endPointDist = endLineDist;
                        }
                    }
                    else
                    {
                        // The cross product is the perpendicular distance times the line length,
                        // so no square root is needed.
                        double dist = Math.Abs(lx * dy - ly * dx);
                        if (dist > bestDist)
                        {
                            // Save the furthest point as the candidate.
                            bestIndex = i;
                            bestDist = dist;
                        }
                    }
                }
            }

            // Now we got the furthest point.
            bestDist *= bestDist;    // squared distance scaled by the squared line length
            bool subdivide = true;   // whether to split the segment at the furthest point
            
            // Both sides are compared at the same scale: endPointDist is a plain squared distance,
            // multiplied by len2 to match bestDist. If no interior point remains, both are 0 and
            // the segment is cleared.
            if (endPointDist * len2 >= bestDist)
            {
                //
                // A point beyond the line ends is the furthest, so it is the split candidate.
                //
                subdivide = endPointDist > threshold * threshold;
                bestIndex = endPointIndex;
            }
            else
            {
                // Equivalent to perpendicular distance > threshold without dividing by the line
                // length.
                subdivide = bestDist > threshold * threshold * len2;
            }

            if (subdivide)
            {
                // Recursively process the segment between the start point and the approximated
                // point, and between the approximated point and the end point.
                SimplifyPolyline(xCoords, yCoords, startIndex, bestIndex, threshold);
                SimplifyPolyline(xCoords, yCoords, bestIndex, endIndex, threshold);
            }
            else
            {
                // Remove all the points in the segment
                for (int i = startIndex + 1; i < endIndex; ++i)
                {
                    yCoords[i] = NO_VALUE;
                }
            }
        }

        /**
         * Remove the points in the poly-line whose y-coordinates are 1.7e308.
         */
        internal static int CompactValidPoints(double[] xCoords, double[] yCoords, int startIndex, int endIndex)
        {
            // Only yCoords is tested for NO_VALUE. The range includes endIndex, and entries from
            // the returned index to endIndex keep their old values. E.g. start 0, end 4 with index
            // 2 marked returns 4.
            int destIndex = startIndex;

            // Iterate through the points
            for (int i = startIndex; i <= endIndex; ++i)
            {
                // Copy to the destIndex if that point is retained.
                if (yCoords[i] != NO_VALUE)
                {
                    xCoords[destIndex] = xCoords[i];
                    yCoords[destIndex] = yCoords[i];
                    ++destIndex;
                }
            }

            // Return the destIndex, which is the index after the last point left 
            return destIndex;
        }

        /**
         * Validate a bound array. (Check if all points in the bound array are zero.)
         * @param bounds the bound array.
         * @return true if the bound array is valid.
         */
        private static bool IsValidBounds(int[] bounds)
        {
            // Fewer than 3 entries, or all entries zero, means no shape.
            if (null == bounds || 3 > bounds.Length)
            {
                return false;
            }
            for (int i = 0; i < bounds.Length; ++i)
            {
                if (0 != bounds[i])
                {
                    return true;
                }
            }
            return false;
        }

        /**
         * Generate the HTML attributes of an image map element based on a shape definition.
         * @param buffer the string buffer to contain the HTML attributes.
         * @param bounds the shape definition bound array.
         * @param xOffset x offset of shape definition.
         * @param yOffset y offset of shape definition.
         * @return True if the string buffer will be updated.
         */
        internal static bool AppendAreaShape(StringBuilder buffer, int[] bounds, int xOffset, int yOffset)
        {
            if (!IsValidBounds(bounds))
            {
                return false;
            }

            // Three entries are center x, center y and radius; the radius is not offset.
            if (3 == bounds.Length)
            {
                // Circle
                buffer.Append("shape=\"circle\" coords=\"");
                buffer.Append(bounds[0] + xOffset);
                buffer.Append(',');
                buffer.Append(bounds[1] + yOffset);
                buffer.Append(',');
                buffer.Append(bounds[2]);
                buffer.Append('\"');
                return true;
            }

            // Four entries are two opposite corners in any order. Min and max normalize them into
            // left, top, right, bottom.
            if (4 == bounds.Length)
            {
                buffer.Append("shape=\"rect\" coords=\"");
                buffer.Append(Math.Min(bounds[0], bounds[2]) + xOffset);
                buffer.Append(',');
                buffer.Append(Math.Min(bounds[1], bounds[3]) + yOffset);
                buffer.Append(',');
                buffer.Append(Math.Max(bounds[0], bounds[2]) + xOffset);
                buffer.Append(',');
                buffer.Append(Math.Max(bounds[1], bounds[3]) + yOffset);
                buffer.Append('\"');
                return true;
            }

            // Any other length is read as x,y pairs, so the length must be even.
            buffer.Append("shape=\"poly\" coords=\"");
            for (int i = 0; i < bounds.Length; i += 2)
            {
                buffer.Append((int)(bounds[i] + xOffset));
                buffer.Append(',');
                buffer.Append((int)(bounds[i + 1] + yOffset));
                buffer.Append(',');
            }
            buffer.Remove(buffer.Length - 1, 1);  // to remove the trailing comma.
            buffer.Append('\"');
            return true;
        }

        /**
         * Generate the HTML attributes of an image map element based on a shape definition.
         * @param bounds the shape definition bound array.
         * @param xOffset x offset of shape definition.
         * @param yOffset y offset of shape definition.
         * @return the HTML attributes.
         */
        internal static string BuildAreaCoords(int[] bounds, int xOffset, int yOffset)
        {
            if (!IsValidBounds(bounds))
            {
                // Invalid bounds give null rather than an empty string.
                return null;
            }
            StringBuilder sb = new StringBuilder();
            AppendAreaShape(sb, bounds, xOffset, yOffset);
            return sb.ToString();
        }

        //
        // HTML Area Map
        // 
        /**
         * Add a href and additional attributes to an area map element, and close the element.
         * @param buffer the string buffer containing the partial area map element.
         * @param href the href attribute.
         * @param attributes the additional attributes.
         */
        private static void AppendAreaAttributes(StringBuilder buffer, string href, string attributes)
        {
            // Attributes are written before href. Both are appended as given and skipped when null
            // or empty. The element is closed with " />" and a newline.
            if (null != attributes && 0 < attributes.Length)
            {
                buffer.Append(' ').Append(attributes);
            }
            if (null != href && 0 < href.Length)
            {
                buffer.Append(" href=\"").Append(href).Append('\"');
            }
            buffer.Append(" />\n");
        }

        /**
         * Generate a new HTML area map element.
         * @param buffer the string buffer containing the HTML
         * @param shape the shape definition.
         * @param href the href attribute.
         * @param attributes the additional attributes.
         */
        internal static void AppendAreaTag(StringBuilder buffer, string shape, string href, string attributes)
        {
            // shape must already be a complete attribute string, such as the output of
            // BuildAreaCoords.
            buffer.Append("<area ").Append(shape);
            AppendAreaAttributes(buffer, href, attributes);
        }

        /**
         * Generate a new HTML area map element.
         * @param buffer the string buffer containing the HTML
         * @param bounds the shape definition.
         * @param xOffset x offset of shape definition.
         * @param yOffset y offset of shape definition.
         * @param href the href attribute.
         * @param attributes the additional attributes.
         */
        internal static void AppendAreaElement(StringBuilder buffer, int[] bounds, int xOffset, int yOffset, string href, string attributes)
        {
            // Invalid bounds append nothing, not even the opening tag.
            if (!IsValidBounds(bounds))
            {
                return;
            }
            buffer.Append("<area ");
            AppendAreaShape(buffer, bounds, xOffset, yOffset);
            AppendAreaAttributes(buffer, href, attributes);
        }

        /**
         * Extract nuber suffix at the end of a string. Return -1 if there is no number suffix. Return -2 if
         * the string does not begin with the given prefix.
         * @param text the string
         * @param prefix the prefix
         * @return the suffix value, or -1 if there is no suffix, or -2 if the prefix does not match.
         */
        internal static int ParseSuffixNumber(string text, string prefix)
        {
            // With prefix "s": "s12" gives 12, "s007" gives 7, "s" and "s1a" give -1, "x12" gives
            // -2. Only ASCII digits count, so a sign is not accepted.
            if (text.StartsWith(prefix))
            {
                if (text.Length <= prefix.Length)
                {
                    return -1;
                }
                int ret = 0;
                for (int i = prefix.Length; i < text.Length; ++i)
                {
                    char c = text[i];
                    if (c < '0' || c > '9')
                    {
                        return -1;
                    }
                    else
                    {
                        ret = ret * 10 + (c - '0');
                    }
                }
                return ret;
            }
            return -2;
        }

        /**
         * Normalize an angle to the range 0 <= angle < 2 * PI
         * @param angle the angle before normalization (radians)
         */
        internal static double WrapAngleTwoPi(double angle)
        {
            return NumericUtil.PositiveModuloDouble(angle, 2 * Math.PI);
        }

        /**
         * Normalize an angle to the range -PI < angle <= PI
         * @param angle the angle before normalization (radians)
         */
        internal static double WrapAngleSigned(double angle)
        {
            double ret = WrapAngleTwoPi(angle);
            // Results above PI move down one turn, e.g. 3PI/2 becomes -PI/2; exactly PI stays PI.
            if (ret > Math.PI)
            {
                ret -= 2 * Math.PI;
            }
            return ret;
        }

        /**
         * Calculate the middle angle going from the first angle to the second angle.
         * @param angle1 the first angle
         * @param angle2 the second angle
         * @return the middle angle.
         */
        internal static double MidAngle(double angle1, double angle2)
        {
            // When angle2 is not greater, the sweep passes through 0. The plain average then lies
            // on the opposite side and is turned by PI, e.g. 3PI/2 to PI/2 gives 0. Equal angles
            // count as a full turn and give the opposite angle.
            if (angle2 > angle1)
            {
                return (angle1 + angle2) / 2;
            }
            else
            {
                return WrapAngleTwoPi((angle1 + angle2) / 2 + Math.PI);
            }
        }

        /**
         * Whether angle1 is reached before angle2 when turning from baseAngle.
         * @param baseAngle the reference angle
         * @param angle1 the first angle
         * @param angle2 the second angle
         * @return true if angle1 is closer to baseAngle than angle2 in the turning direction.
         */
        internal static bool IsCloserAngle(double baseAngle, double angle1, double angle2)
        {
            // Both are measured in the direction of increasing angle after wrapping, so an angle
            // equal to baseAngle is the closest. Ties give false.
            return (WrapAngleTwoPi(angle1 - baseAngle) < WrapAngleTwoPi(angle2 - baseAngle));
        }

        /**
         * Whether the alignment is "top", "top-left", or "top-right".
         * @param alignment the alignment.
         * @return true for "top", "top-left", or "top-right".
         */
        internal static bool IsTopRow(int alignment)
        {
            // Rows and columns follow the keypad layout: 7 8 9 on top, 4 5 6 in the middle, 1 2 3
            // at the bottom. Any other value is in no row or column.
            switch (alignment)
            {
                case TOP:
                case TOP_LEFT:
                case TOP_RIGHT:
                    return true;
                default:
                    return false;
            }
        }

        /**
         * Whether the alignment is "left", "center", or "right".
         * @param alignment the alignment.
         * @return true for "left", "center", or "right".
         */
        internal static bool IsMiddleRow(int alignment)
        {
            switch (alignment)
            {
                case LEFT:
                case CENTER:
                case RIGHT:
                    return true;
                default:
                    return false;
            }
        }

        /**
         * Whether the alignment is "bottom", "bottom-left", or "bottom-right".
         * @param alignment the alignment.
         * @return true for "bottom", "bottom-left", or "bottom-right".
         */
        internal static bool IsBottomRow(int alignment)
        {
            switch (alignment)
            {
                case BOTTOM:
                case BOTTOM_LEFT:
                case BOTTOM_RIGHT:
                    return true;
                default:
                    return false;
            }
        }


        /**
         * Whether the alignment is "left", "top-left", or "bottom-left"
         * @param alignment the alignment.
         * @return true for "left", "top-left", or "bottom-left"
         */
        internal static bool IsLeftColumn(int alignment)
        {
            switch (alignment)
            {
                case LEFT:
                case TOP_LEFT:
                case BOTTOM_LEFT:
                    return true;
                default:
                    return false;
            }
        }

        /**
         * Whether the alignment is "top", "center", or "bottom"
         * @param alignment the alignment.
         * @return true for "top", "center", or "bottom"
         */
        internal static bool IsCenterColumn(int alignment)
        {
            switch (alignment)
            {
                case TOP:
                case CENTER:
                case BOTTOM:
                    return true;
                default:
                    return false;
            }
        }

        /**
         * Whether the alignment is "right", "top-right", or "bottom-right"
         * @param alignment the alignment.
         * @return true for "right", "top-right", or "bottom-right"
         */
        internal static bool IsRightColumn(int alignment)
        {
            switch (alignment)
            {
                case RIGHT:
                case TOP_RIGHT:
                case BOTTOM_RIGHT:
                    return true;
                default:
                    return false;
            }
        }

        /**
         * Mirror an alignment horizontally (left and right are exchanged).
         * @param alignment the align
         * @return the mirrored alignment.
         */
        internal static int FlipKeypadHorizontal(int alignment)
        {
            // The center column (2, 5, 8) and unknown values are returned unchanged.
            switch (alignment)
            {
                case BOTTOM_LEFT:
                    return BOTTOM_RIGHT;
                case BOTTOM_RIGHT:
                    return BOTTOM_LEFT;
                case LEFT:
                    return RIGHT;
                case RIGHT:
                    return LEFT;
                case TOP_LEFT:
                    return TOP_RIGHT;
                case TOP_RIGHT:
                    return TOP_LEFT;
            }
            return alignment;
        }

        /**
         * Mirror an alignment vertically (top and bottom are exchanged).
         * @param alignment the align.
         * @return the mirrored alignment.
         */
        internal static int FlipKeypadVertical(int alignment)
        {
            // The middle row (4, 5, 6) and unknown values are returned unchanged.
            switch (alignment)
            {
                case BOTTOM_LEFT:
                    return TOP_LEFT;
                case BOTTOM:
                    return TOP;
                case BOTTOM_RIGHT:
                    return TOP_RIGHT;
                case TOP_LEFT:
                    return BOTTOM_LEFT;
                case TOP:
                    return BOTTOM;
                case TOP_RIGHT:
                    return BOTTOM_RIGHT;
            }
            return alignment;
        }

        /**
         * Rotate an alignment by 180 degrees.
         * @param alignment the align
         * @return the new alignment.
         */
        internal static int RotateKeypad180(int alignment)
        {
            // E.g. 1 becomes 9, 2 becomes 8 and 4 becomes 6; 5 is unchanged.
            return FlipKeypadHorizontal(FlipKeypadVertical(alignment));
        }
        
        /// <summary>
        /// Both limits are computed once, when the type is initialized.
        /// </summary>
        static readonly double MIN_DATE = new CalendarCursor(1800, 1, 1).ChartTime(); // minimum date
        static readonly double MAX_DATE = new CalendarCursor(2200, 1, 1).ChartTime(); // maximum date

        /**
         * Check if a value is a valid date.
         * @param value the date.
         * @return True if within MIN_DATE and MAX_DATE.
         */
        internal static bool IsWithinRange(double value)
        {
            return NumericUtil.IsBetweenDouble(MIN_DATE, value, MAX_DATE);
        }

        /**
         * Remove the points in the XYZ data for which 1.7e308 appears in any coordinate. If the
         * remaining points form a complete grid, convert the data to mesh format (x axis, y axis, z grid).
         */
        internal static void RemoveInvalidSamples(ref double[] xData, ref double[] yData, ref double[] zData)
        {
            double BAD_VALUE = NO_VALUE;
            // Mismatched lengths or fewer than 4 samples leave the arrays untouched.
            if ((NumericUtil.ArrayLength(xData) != NumericUtil.ArrayLength(zData)) || (NumericUtil.ArrayLength(yData) != NumericUtil.ArrayLength(zData)) || (NumericUtil.ArrayLength(zData) < 4))
            {
                return;
            }

            //
            // Remove all points with 1.7e308 in any coordinate
            //
            int destIndex = 0;
            // Compaction happens in place and remains even when the data is not converted to a
            // grid.
            for (int i = 0; i < xData.Length; ++i)
            {
                if ((xData[i] != BAD_VALUE) && (yData[i] != BAD_VALUE) && (zData[i] != BAD_VALUE))
                {
                    if (i != destIndex)
                    {
                        xData[destIndex] = xData[i];
                        yData[destIndex] = yData[i];
                        zData[destIndex] = zData[i];
                    }
                    ++destIndex;
                }
            }

            //
            // Clear the unused part of the arrays to 1.7e308
            //
            for (int i = destIndex; i < xData.Length; ++i)
            {
                // The tail is refilled with NO_VALUE, so the arrays keep their length.
                xData[i] = yData[i] = zData[i] = BAD_VALUE;
            }

            //
            // Check that the number of points remaining is at least 4
            //
            if (destIndex < 4)
            {
                return;
            }

            //
            // Check X for at least two equal items, and no item more than item/2
            //
            Hashtable map = new Hashtable();
            // A grid needs at least two rows, so at most half the samples may have distinct x
            // values. A new value beyond that ends the check early, e.g. 6 samples allow 3
            // distinct x.
            int itemCountLimit = destIndex / 2;
            for (int ii = 0; ii < destIndex; ++ii)
            {
                double val = xData[ii];
                if (map.ContainsKey(val))
                {
                    map[val] = (int)map[val] + 1;
                }
                else
                {
                    if (map.Count >= itemCountLimit)
                    {
                        return;
                    }
                    map[val] = 1;
                }
            }
            int xValCount = map.Count;
            // Every x value must occur equally often, and that count becomes the number of y
            // values.
            if (xValCount < 2 || (destIndex % xValCount) != 0)
            {
                return;
            }
            int equalItemCount = destIndex / xValCount;
            foreach(int count in map.Values)
            {
                if (count != equalItemCount)
                {
                    return;
                }
            }

            //
            // Check Y for exactly "equalItemCount" distinct values, each appearing X Value Count times.
            //
            Hashtable map2 = new Hashtable();
            for (int ii = 0; ii < destIndex; ++ii)
            {
                double val = yData[ii];
                if (map2.ContainsKey(val))
                {
                    map2[val] = (int)map2[val] + 1;
                    continue;
                }
                // Values match exactly, with no tolerance.
                if (map2.Count >= equalItemCount)
                {
                    return;
                }
                map2[val] = 1;
            }
            if (map2.Count != equalItemCount)
            {
                return;
            }
            foreach(int count in map2.Values)
            {
                if (count != xValCount)
                {
                    return;
                }
            }

            //
            // Derive the X and Y axes
            //
            double[] xAxis = new double[xValCount];
            int xIndex = 0;
            // Hashtable key order is unspecified, so each axis is sorted. Each table's values are
            // then replaced by the sorted position of the key.
            foreach (double val in map.Keys)
            {
                xAxis[xIndex++] = val;
            }
            Array.Sort(xAxis);
            for (int ii = 0; ii < xValCount; ++ii)
            {
                map[xAxis[ii]] = ii;
            }

            double[] yAxis = new double[equalItemCount];
            xIndex = 0;
            foreach (double val in map2.Keys)
            {
                yAxis[xIndex++] = val;
            }
            Array.Sort(yAxis);
            for (int ii = 0; ii < equalItemCount; ++ii)
            {
                map2[yAxis[ii]] = ii;
            }

            //
            // Construct the Z array
            //
            var zArray = new double[destIndex];
            NumericUtil.FillDouble(zArray, NO_VALUE);
            for (int ii = 0; ii < destIndex; ++ii)
            {
                int xOffset = (int)map[xData[ii]];
                int yOffset = (int)map2[yData[ii]];
                // z is stored row by row per y value. E.g. with x {1,2,3} and y {10,20}, the
                // sample (3,20) goes to 1*3+2 = 5.
                int zPos = yOffset * xValCount + xOffset;
                zArray[zPos] = zData[ii];
            }

            // Samples with NO_VALUE were removed, so a cell still NO_VALUE means some (x,y) pair
            // repeats while another is missing. The data then stays as scattered points.
            if (-1 != Array.IndexOf(zArray, NO_VALUE))
            {
                return;
            }

            //
            // Now we can convert the XYZ to mesh format: assign the arrays
            //
            xData = xAxis;
            yData = yAxis;
            zData = zArray;

        }

    }
}
