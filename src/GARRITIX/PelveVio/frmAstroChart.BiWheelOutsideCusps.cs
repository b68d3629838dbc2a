/*
 * Draws the labels for the twelve house cusps around the outer ring of the chart, and up to two
 * intercepted signs after each cusp. A do-while loop steps an angle from 0 to 360 in 30-degree
 * steps and turns it into a point on a circle of the given radius around (cx, cy). An if-chain
 * then maps each angle to a fixed house number. For that house it draws three centred strings: the
 * whole degree within the sign, the minutes, and a coloured sign glyph. Each string is placed by
 * translating the Graphics origin near the point, drawing at (0, 0) and resetting the transform.
 * Cusp longitudes and intercepted signs are read from astroChartCalcs.Hcusps and
 * astroChartCalcs.Intercept, so both must be filled before this runs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data.SQLite;
using System.Management;
using System.Net.Mail;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


namespace GARRITIX.PelveVio

{
    internal partial class frmAstroChart : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Places each cusp by a fixed 30-degree slot, not by its longitude, so label positions
        /// never depend on Hcusps values; only the text does. dblOutsideradius sets the circle the
        /// labels sit on. _boolBiWheel chooses between degreeFontBiOutside and degreeFont for the
        /// degree text, and colourGlyphs is passed on to GetColourOfZodSign and
        /// DrawInterceptedSign.
        /// </summary>
        private void DrawBiOutideCusps(Graphics graphic, double dblOutsideradius, Font minuteFont, Font degreeFont, double cx, double cy, bool colourGlyphs, Font astroFontPlanet, Font astroFontInside, double insidedoubleAspectWh, Font degreeFontBiOutside, Font astroFont)
        {
            // One StringFormat, centred both ways, serves every DrawString here and is also passed
            // to DrawInterceptedSign. Because of the centring, each translated origin becomes the
            // centre of the string, so the offsets below move text centres rather than top-left
            // corners.
            var os3334 = new StringFormat();
            os3334.Alignment = StringAlignment.Center;
            os3334.LineAlignment = StringAlignment.Center;
            // The angle is in degrees. Sine gives x and cosine gives y, and screen y grows
            // downward, so 0 is straight below the centre, 90 is to its right, 180 is above it and
            // 270 is to its left. Houses therefore advance counterclockwise on screen.
            int angle = 0;

            // The loop runs 13 times, for 0 through 360. Angle 0 matches no branch, so the bottom
            // slot is drawn only once, by the 360 branch.
            do
            {
                // The value is rounded to three decimals first and then to a whole pixel with
                // Math.Round's default midpoint rule. Example: r = 200, cx = 250 and angle 300
                // give 200 * sin(300°) = -173.2051, plus 250 = 76.7949, which becomes 76.795 and
                // then 77.
                int x1 = (int)System.Math.Round(Math.Round(dblOutsideradius * Math.Sin(angle*(Math.PI/180)) + cx, 3));
                int y1 = (int)System.Math.Round(Math.Round(dblOutsideradius * Math.Cos(angle*(Math.PI/180)) + cy, 3));
                int cusp;
                string degreesCuspString;

                // Angle 270 gives sin = -1 and cos = 0, the point (cx - r, cy) straight left of
                // the centre, and it is assigned to cusp 1.
                if (angle == 270)
                {
                    cusp = 1;
                    // Hcusps is indexed 1 to 12. Taking the value modulo 30 and truncating keeps
                    // only the whole degrees within the 30-degree sign. Example: 123.75 % 30 =
                    // 3.75, and Fix gives 3, so the text is "3".
                    degreesCuspString = Conversion.Fix((astroChartCalcs.Hcusps[1]) % 30).ToString();
                    // The string holds a whole number, so this compares the integer degree.
                    // Single-digit values are padded to two digits, so 3 becomes "03", and a
                    // suffix built from Strings.Chr(186) is appended in both cases.
                    if (Conversions.ToDouble(degreesCuspString) < 10)
                        degreesCuspString = degreesCuspString.PadLeft(2, '0') + Conversions.ToString(Strings.Chr(186));
                    else
                        degreesCuspString = degreesCuspString + Conversions.ToString(Strings.Chr(186));
                    // The degree text is centred 0.95 font heights above the cusp point. All
                    // offsets in this method scale with astroFont.Height, even for strings drawn
                    // in other fonts.
                    graphic.TranslateTransform(x1, (float)(y1 - (astroFont.Height * 0.95)));
                    // The outer-ring degree font is used when _boolBiWheel is set; otherwise the
                    // normal degree font is used. The minutes and the glyph use the same fonts in
                    // both modes.
                    if (_boolBiWheel == true)
                        graphic.DrawString(degreesCuspString, degreeFontBiOutside, Brushes.Black, 0, 0, os3334);
                    else
                        graphic.DrawString(degreesCuspString, degreeFont, Brushes.Black, 0, 0, os3334);
                    // ResetTransform returns to the identity, not to whatever transform the caller
                    // had set. Each TranslateTransform is therefore measured from the device
                    // origin, and any transform present on entry is gone after the first label.
                    graphic.ResetTransform();
                    graphic.TranslateTransform(x1, (float)(y1 + (astroFont.Height * 0.85)));
                    // The minutes text is centred 0.85 font heights below the point, opposite the
                    // degree text. GetMinutes receives the cusp longitude wrapped in a one-element
                    // array.
                    graphic.DrawString(GetMinutes(new double[] { astroChartCalcs.Hcusps[1] }), minuteFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    graphic.TranslateTransform(x1, y1);
                    // The glyph sits on the cusp point itself. GetSignOfCusp is called twice with
                    // the same longitude: once for the text and once to choose the brush through
                    // GetColourOfZodSign.
                    graphic.DrawString(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[1] }), astroFont, GetColourOfZodSign(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[1] }), colourGlyphs), 0, 0, os3334);
                    graphic.ResetTransform();
                    // Intercept[cusp, 2] is checked first. Any non-zero value there draws two
                    // signs, entries 1 and 2. If only entry 1 is non-zero, one sign is drawn. If
                    // both are zero, nothing is drawn.
                    if (astroChartCalcs.Intercept[cusp, 2] != 0)
                    {
                        // The next cusp's slot is always 30 degrees further on (270 to 300 here,
                        // and 240 to 270 for cusp 12). Offsets of 10 and 20 therefore split the
                        // gap into thirds, while a single sign goes at 15, the middle.
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 10, os3334, colourGlyphs);
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 2], dblOutsideradius, graphic, astroFont, cx, cy, angle + 20, os3334, colourGlyphs);
                    }
                    else if (astroChartCalcs.Intercept[cusp, 1] != 0)
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 15, os3334, colourGlyphs);
                }
                else if (angle == 90)
                {
                    // Angle 90 is the point (cx + r, cy), straight right of the centre and
                    // opposite cusp 1. Cusp 7 uses the same offsets as cusp 1: degree above,
                    // minutes below, glyph on the point.
                    cusp = 7;
                    degreesCuspString = Conversion.Fix((astroChartCalcs.Hcusps[7]) % 30).ToString();
                    if (Conversions.ToDouble(degreesCuspString) < 10)
                        degreesCuspString = degreesCuspString.PadLeft(2, '0') + Conversions.ToString(Strings.Chr(186));
                    else
                        degreesCuspString = degreesCuspString + Conversions.ToString(Strings.Chr(186));
                    graphic.TranslateTransform(x1, (float)(y1 - (astroFont.Height * 0.95)));
                    graphic.RotateTransform(0);
                    if (_boolBiWheel == true)
                        graphic.DrawString(degreesCuspString, degreeFontBiOutside, Brushes.Black, 0, 0, os3334);
                    else
                        graphic.DrawString(degreesCuspString, degreeFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    graphic.TranslateTransform(x1, (float)(y1 + (astroFont.Height * 0.85)));
                    graphic.RotateTransform(0);
                    graphic.DrawString(GetMinutes(new double[] { astroChartCalcs.Hcusps[7] }), minuteFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    graphic.TranslateTransform(x1, y1);
                    graphic.RotateTransform(0);
                    graphic.DrawString(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[7] }), astroFont, GetColourOfZodSign(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[7] }), colourGlyphs), 0, 0, os3334);
                    graphic.ResetTransform();
                    if (astroChartCalcs.Intercept[cusp, 2] != 0)
                    {
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 10, os3334, colourGlyphs);
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 2], dblOutsideradius, graphic, astroFont, cx, cy, angle + 20, os3334, colourGlyphs);
                    }
                    else if (astroChartCalcs.Intercept[cusp, 1] != 0)
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 15, os3334, colourGlyphs);
                }
                else if (angle == 300)
                {
                    // Angle 300 lies below and to the left of the centre. With r = 200 and cx = cy
                    // = 250, the point is (77, 350), because 200 * cos(300°) = 100.
                    cusp = 2;
                    degreesCuspString = Conversion.Fix((astroChartCalcs.Hcusps[2]) % 30).ToString();
                    if (Conversions.ToDouble(degreesCuspString) < 10)
                        degreesCuspString = degreesCuspString.PadLeft(2, '0') + Conversions.ToString(Strings.Chr(186));
                    else
                        degreesCuspString = degreesCuspString + Conversions.ToString(Strings.Chr(186));
                    // Here the labels sit on a diagonal: the degree text moves up and to the left
                    // (0.55 and 0.85 font heights). The minutes go down and to the right, so the
                    // two strings sit on either side of the glyph without touching the ring.
                    graphic.TranslateTransform((float)(x1 - (astroFont.Height * 0.55)), (float)(y1 - astroFont.Height * 0.85));
                    if (_boolBiWheel == true)
                        graphic.DrawString(degreesCuspString, degreeFontBiOutside, Brushes.Black, 0, 0, os3334);
                    else
                        graphic.DrawString(degreesCuspString, degreeFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    // The minutes move 0.5 font heights right and 0.75 down, mirroring the degree
                    // text across the glyph.
                    graphic.TranslateTransform((float)(x1 + (astroFont.Height * 0.5)), (float)(y1 + astroFont.Height * 0.75));
                    graphic.RotateTransform(0);
                    graphic.DrawString(GetMinutes(new double[] { astroChartCalcs.Hcusps[2] }), minuteFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    // The glyph shifts 0.01 font heights left of the computed point and stays at
                    // the same height.
                    graphic.TranslateTransform((float)(x1 - (astroFont.Height * 0.01)), y1);
                    graphic.DrawString(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[2] }), astroFont, GetColourOfZodSign(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[2] }), colourGlyphs), 0, 0, os3334);
                    graphic.ResetTransform();
                    if (astroChartCalcs.Intercept[cusp, 2] != 0)
                    {
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 10, os3334, colourGlyphs);
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 2], dblOutsideradius, graphic, astroFont, cx, cy, angle + 20, os3334, colourGlyphs);
                    }
                    else if (astroChartCalcs.Intercept[cusp, 1] != 0)
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 15, os3334, colourGlyphs);
                }
                else if (angle == 330)
                {
                    // Angle 330 gives (cx - 0.5r, cy + 0.866r): low on the ring, just left of the
                    // bottom slot, and it is assigned to cusp 3.
                    cusp = 3;
                    degreesCuspString = Conversion.Fix((astroChartCalcs.Hcusps[3]) % 30).ToString();
                    if (Conversions.ToDouble(degreesCuspString) < 10)
                        degreesCuspString = degreesCuspString.PadLeft(2, '0') + Conversions.ToString(Strings.Chr(186));
                    else
                        degreesCuspString = degreesCuspString + Conversions.ToString(Strings.Chr(186));
                    // The degree text moves 0.9 font heights left and 0.55 up. This is flatter
                    // than cusp 2's diagonal because the slot is nearer the bottom.
                    graphic.TranslateTransform((float)(x1 - (astroFont.Height * 0.9)), (float)(y1 - astroFont.Height * 0.55));
                    if (_boolBiWheel == true)
                        graphic.DrawString(degreesCuspString, degreeFontBiOutside, Brushes.Black, 0, 0, os3334);
                    else
                        graphic.DrawString(degreesCuspString, degreeFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    // The minutes move 0.75 font heights right and 0.35 down, on the far side of
                    // the glyph from the degree text.
                    graphic.TranslateTransform((float)(x1 + (astroFont.Height * 0.75)), (float)(y1 + astroFont.Height * 0.35));
                    graphic.RotateTransform(0);
                    graphic.DrawString(GetMinutes(new double[] { astroChartCalcs.Hcusps[3] }), minuteFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    graphic.TranslateTransform((float)(x1 - (astroFont.Height * 0.01)), y1);
                    graphic.DrawString(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[3] }), astroFont, GetColourOfZodSign(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[3] }), colourGlyphs), 0, 0, os3334);
                    graphic.ResetTransform();
                    if (astroChartCalcs.Intercept[cusp, 2] != 0)
                    {
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 10, os3334, colourGlyphs);
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 2], dblOutsideradius, graphic, astroFont, cx, cy, angle + 20, os3334, colourGlyphs);
                    }
                    else if (astroChartCalcs.Intercept[cusp, 1] != 0)
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 15, os3334, colourGlyphs);
                }
                else if (angle == 360)
                {
                    // Angle 360 is the same point as 0, (cx, cy + r). Sine of 2π is a tiny
                    // non-zero double, and the three-decimal rounding in x1 clears it, so x1
                    // equals cx.
                    cusp = 4;
                    degreesCuspString = Conversion.Fix((astroChartCalcs.Hcusps[4]) % 30).ToString();
                    if (Conversions.ToDouble(degreesCuspString) < 10)
                        degreesCuspString = degreesCuspString.PadLeft(2, '0') + Conversions.ToString(Strings.Chr(186));
                    else
                        degreesCuspString = degreesCuspString + Conversions.ToString(Strings.Chr(186));
                    // At the bottom, the labels flank the glyph horizontally. With a font height
                    // of 20, the degree text is centred 17 pixels left of the point and the
                    // minutes 20 pixels right.
                    graphic.TranslateTransform((float)(x1 - (astroFont.Height * 0.85)), y1);
                    if (_boolBiWheel == true)
                        graphic.DrawString(degreesCuspString, degreeFontBiOutside, Brushes.Black, 0, 0, os3334);
                    else
                        graphic.DrawString(degreesCuspString, degreeFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    graphic.TranslateTransform((float)(x1 + (astroFont.Height * 1)), y1);
                    graphic.DrawString(GetMinutes(new double[] { astroChartCalcs.Hcusps[4] }), minuteFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    // The glyph is nudged 0.05 font heights right and down, an offset shared only
                    // with cusp 10 at the top.
                    graphic.TranslateTransform((float)(x1 + (astroFont.Height * 0.05)), (float)(y1 + astroFont.Height * 0.05));
                    graphic.DrawString(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[4] }), astroFont, GetColourOfZodSign(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[4] }), colourGlyphs), 0, 0, os3334);
                    graphic.ResetTransform();
                    if (astroChartCalcs.Intercept[cusp, 2] != 0)
                    {
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 10, os3334, colourGlyphs);
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 2], dblOutsideradius, graphic, astroFont, cx, cy, angle + 20, os3334, colourGlyphs);
                    }
                    else if (astroChartCalcs.Intercept[cusp, 1] != 0)
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 15, os3334, colourGlyphs);
                }
                else if (angle == 30)
                {
                    // Angle 30 gives (cx + 0.5r, cy + 0.866r): low on the ring, just right of the
                    // bottom, and it is assigned to cusp 5.
                    cusp = 5;
                    degreesCuspString = Conversion.Fix((astroChartCalcs.Hcusps[5]) % 30).ToString();
                    if (Conversions.ToDouble(degreesCuspString) < 10)
                        degreesCuspString = degreesCuspString.PadLeft(2, '0') + Conversions.ToString(Strings.Chr(186));
                    else
                        degreesCuspString = degreesCuspString + Conversions.ToString(Strings.Chr(186));
                    // The degree text moves a full font height left and half a height down. The
                    // minutes text mirrors this up and to the right.
                    graphic.TranslateTransform((float)(x1 - astroFont.Height), (float)(y1 + astroFont.Height * 0.5));
                    if (_boolBiWheel == true)
                        graphic.DrawString(degreesCuspString, degreeFontBiOutside, Brushes.Black, 0, 0, os3334);
                    else
                        graphic.DrawString(degreesCuspString, degreeFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    // The minutes move one font height right and 0.55 up, opposite the degree
                    // text.
                    graphic.TranslateTransform((float)(x1 + astroFont.Height), (float)(y1 - astroFont.Height * 0.55));
                    graphic.DrawString(GetMinutes(new double[] { astroChartCalcs.Hcusps[5] }), minuteFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    // The glyph drops 0.2 font heights below the point, the same shift used for
                    // cusps 11 and 12.
                    graphic.TranslateTransform(x1, (float)(y1 + astroFont.Height * 0.2));
                    graphic.DrawString(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[5] }), astroFont, GetColourOfZodSign(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[5] }), colourGlyphs), 0, 0, os3334);
                    graphic.ResetTransform();
                    if (astroChartCalcs.Intercept[cusp, 2] != 0)
                    {
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 10, os3334, colourGlyphs);
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 2], dblOutsideradius, graphic, astroFont, cx, cy, angle + 20, os3334, colourGlyphs);
                    }
                    else if (astroChartCalcs.Intercept[cusp, 1] != 0)
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 15, os3334, colourGlyphs);
                }
                else if (angle == 60)
                {
                    // Angle 60 gives (cx + 0.866r, cy + 0.5r): lower right, nearer the right-hand
                    // side, and it is assigned to cusp 6.
                    cusp = 6;
                    degreesCuspString = Conversion.Fix((astroChartCalcs.Hcusps[6]) % 30).ToString();
                    if (Conversions.ToDouble(degreesCuspString) < 10)
                        degreesCuspString = degreesCuspString.PadLeft(2, '0') + Conversions.ToString(Strings.Chr(186));
                    else
                        degreesCuspString = degreesCuspString + Conversions.ToString(Strings.Chr(186));
                    // The degree text moves 0.9 font heights down and 0.45 left.
                    graphic.TranslateTransform((float)(x1 - (astroFont.Height * 0.45)), (float)(y1 + astroFont.Height * 0.9));
                    graphic.RotateTransform(0);
                    if (_boolBiWheel == true)
                        graphic.DrawString(degreesCuspString, degreeFontBiOutside, Brushes.Black, 0, 0, os3334);
                    else
                        graphic.DrawString(degreesCuspString, degreeFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    // The minutes move a full font height up and 0.5 right, so they sit above the
                    // glyph while the degree text sits below it.
                    graphic.TranslateTransform((float)(x1 + (astroFont.Height * 0.5)), (float)(y1 - astroFont.Height));
                    graphic.RotateTransform(0);
                    graphic.DrawString(GetMinutes(new double[] { astroChartCalcs.Hcusps[6] }), minuteFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    graphic.TranslateTransform(x1, y1);
                    graphic.RotateTransform(0);
                    graphic.DrawString(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[6] }), astroFont, GetColourOfZodSign(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[6] }), colourGlyphs), 0, 0, os3334);
                    graphic.ResetTransform();
                    if (astroChartCalcs.Intercept[cusp, 2] != 0)
                    {
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 10, os3334, colourGlyphs);
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 2], dblOutsideradius, graphic, astroFont, cx, cy, angle + 20, os3334, colourGlyphs);
                    }
                    else if (astroChartCalcs.Intercept[cusp, 1] != 0)
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 15, os3334, colourGlyphs);
                }
                else if (angle == 120)
                {
                    // Angle 120 gives (cx + 0.866r, cy - 0.5r), on the upper right, and it is
                    // assigned to cusp 8.
                    cusp = 8;
                    degreesCuspString = Conversion.Fix((astroChartCalcs.Hcusps[8]) % 30).ToString();
                    if (Conversions.ToDouble(degreesCuspString) < 10)
                        degreesCuspString = degreesCuspString.PadLeft(2, '0') + Conversions.ToString(Strings.Chr(186));
                    else
                        degreesCuspString = degreesCuspString + Conversions.ToString(Strings.Chr(186));
                    // The degree text moves 0.7 font heights up and 0.45 left. The minutes mirror
                    // it 0.85 down and 0.4 right.
                    graphic.TranslateTransform((float)(x1 - (astroFont.Height * 0.45)), (float)(y1 - astroFont.Height * 0.7));
                    graphic.RotateTransform(0);
                    if (_boolBiWheel == true)
                        graphic.DrawString(degreesCuspString, degreeFontBiOutside, Brushes.Black, 0, 0, os3334);
                    else
                        graphic.DrawString(degreesCuspString, degreeFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    graphic.TranslateTransform((float)(x1 + (astroFont.Height * 0.4)), (float)(y1 + astroFont.Height * 0.85));
                    graphic.RotateTransform(0);
                    graphic.DrawString(GetMinutes(new double[] { astroChartCalcs.Hcusps[8] }), minuteFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    // Font.Height is an int, so the 8d divisor forces floating division. A height
                    // of 20 lowers the glyph by 2.5 pixels, not the 2 that integer division would
                    // give.
                    graphic.TranslateTransform(x1, (float)(y1 + astroFont.Height / 8d));
                    graphic.DrawString(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[8] }), astroFont, GetColourOfZodSign(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[8] }), colourGlyphs), 0, 0, os3334);
                    graphic.ResetTransform();
                    if (astroChartCalcs.Intercept[cusp, 2] != 0)
                    {
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 10, os3334, colourGlyphs);
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 2], dblOutsideradius, graphic, astroFont, cx, cy, angle + 20, os3334, colourGlyphs);
                    }
                    else if (astroChartCalcs.Intercept[cusp, 1] != 0)
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 15, os3334, colourGlyphs);
                }
                else if (angle == 150)
                {
                    // Angle 150 gives (cx + 0.5r, cy - 0.866r): high on the ring, just right of
                    // the top, and it is assigned to cusp 9.
                    cusp = 9;
                    degreesCuspString = Conversion.Fix((astroChartCalcs.Hcusps[9]) % 30).ToString();
                    if (Conversions.ToDouble(degreesCuspString) < 10)
                        degreesCuspString = degreesCuspString.PadLeft(2, '0') + Conversions.ToString(Strings.Chr(186));
                    else
                        degreesCuspString = degreesCuspString + Conversions.ToString(Strings.Chr(186));
                    // The degree text moves one font height left and half a height up. The minutes
                    // mirror it one height right and 0.55 down.
                    graphic.TranslateTransform((float)(x1 - astroFont.Height), (float)(y1 - astroFont.Height * 0.5));
                    graphic.RotateTransform(0);
                    if (_boolBiWheel == true)
                        graphic.DrawString(degreesCuspString, degreeFontBiOutside, Brushes.Black, 0, 0, os3334);
                    else
                        graphic.DrawString(degreesCuspString, degreeFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    graphic.TranslateTransform((float)(x1 + astroFont.Height), (float)(y1 + astroFont.Height * 0.55));
                    graphic.RotateTransform(0);
                    graphic.DrawString(GetMinutes(new double[] { astroChartCalcs.Hcusps[9] }), minuteFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    // The glyph drops 0.05 font heights below the point.
                    graphic.TranslateTransform(x1, (float)(y1 + astroFont.Height * 0.05));
                    graphic.RotateTransform(0);
                    graphic.DrawString(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[9] }), astroFont, GetColourOfZodSign(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[9] }), colourGlyphs), 0, 0, os3334);
                    graphic.ResetTransform();
                    if (astroChartCalcs.Intercept[cusp, 2] != 0)
                    {
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 10, os3334, colourGlyphs);
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 2], dblOutsideradius, graphic, astroFont, cx, cy, angle + 20, os3334, colourGlyphs);
                    }
                    else if (astroChartCalcs.Intercept[cusp, 1] != 0)
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 15, os3334, colourGlyphs);
                }
                else if (angle == 180)
                {
                    // Angle 180 gives (cx, cy - r), straight above the centre, and it is assigned
                    // to cusp 10. Its label offsets repeat those of cusp 4 at the bottom.
                    cusp = 10;
                    degreesCuspString = Conversion.Fix((astroChartCalcs.Hcusps[10]) % 30).ToString();
                    if (Conversions.ToDouble(degreesCuspString) < 10)
                        degreesCuspString = degreesCuspString.PadLeft(2, '0') + Conversions.ToString(Strings.Chr(186));
                    else
                        degreesCuspString = degreesCuspString + Conversions.ToString(Strings.Chr(186));
                    // The degree text is centred 0.85 font heights left of the point, at the same
                    // height.
                    graphic.TranslateTransform((float)(x1 - (astroFont.Height * 0.85)), y1);
                    if (_boolBiWheel == true)
                        graphic.DrawString(degreesCuspString, degreeFontBiOutside, Brushes.Black, 0, 0, os3334);
                    else
                        graphic.DrawString(degreesCuspString, degreeFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    // The minutes text is centred one font height right of the point, level with
                    // the degree text.
                    graphic.TranslateTransform((float)(x1 + (astroFont.Height)), y1);
                    graphic.DrawString(GetMinutes(new double[] { astroChartCalcs.Hcusps[4] }), minuteFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    // The glyph is nudged 0.05 font heights right and down, as for cusp 4.
                    graphic.TranslateTransform((float)(x1 + (astroFont.Height * 0.05)), (float)(y1 + astroFont.Height * 0.05));
                    graphic.DrawString(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[10] }), astroFont, GetColourOfZodSign(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[10] }), colourGlyphs), 0, 0, os3334);
                    graphic.ResetTransform();
                    if (astroChartCalcs.Intercept[cusp, 2] != 0)
                    {
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 10, os3334, colourGlyphs);
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 2], dblOutsideradius, graphic, astroFont, cx, cy, angle + 20, os3334, colourGlyphs);
                    }
                    else if (astroChartCalcs.Intercept[cusp, 1] != 0)
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 15, os3334, colourGlyphs);
                }
                else if (angle == 210)
                {
                    // Angle 210 gives (cx - 0.5r, cy - 0.866r): high on the ring, just left of the
                    // top, and it is assigned to cusp 11.
                    cusp = 11;
                    degreesCuspString = Conversion.Fix((astroChartCalcs.Hcusps[11]) % 30).ToString();
                    if (Conversions.ToDouble(degreesCuspString) < 10)
                        degreesCuspString = degreesCuspString.PadLeft(2, '0') + Conversions.ToString(Strings.Chr(186));
                    else
                        degreesCuspString = degreesCuspString + Conversions.ToString(Strings.Chr(186));
                    // The degree text moves one font height left and 0.6 down. The minutes move
                    // one height right and 0.55 up.
                    graphic.TranslateTransform((float)(x1 - astroFont.Height), (float)(y1 + astroFont.Height * 0.6));
                    graphic.RotateTransform(0);
                    if (_boolBiWheel == true)
                        graphic.DrawString(degreesCuspString, degreeFontBiOutside, Brushes.Black, 0, 0, os3334);
                    else
                        graphic.DrawString(degreesCuspString, degreeFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    graphic.TranslateTransform((float)(x1 + astroFont.Height), (float)(y1 - astroFont.Height * 0.55));
                    graphic.RotateTransform(0);
                    graphic.DrawString(GetMinutes(new double[] { astroChartCalcs.Hcusps[11] }), minuteFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    // Subtracting 0 leaves x at the cusp point, so the glyph moves only 0.2 font
                    // heights down.
                    graphic.TranslateTransform((float)(x1 - 0), (float)(y1 + astroFont.Height * 0.2));
                    graphic.RotateTransform(0);
                    graphic.DrawString(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[11] }), astroFont, GetColourOfZodSign(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[11] }), colourGlyphs), 0, 0, os3334);
                    graphic.ResetTransform();
                    if (astroChartCalcs.Intercept[cusp, 2] != 0)
                    {
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 10, os3334, colourGlyphs);
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 2], dblOutsideradius, graphic, astroFont, cx, cy, angle + 20, os3334, colourGlyphs);
                    }
                    else if (astroChartCalcs.Intercept[cusp, 1] != 0)
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 15, os3334, colourGlyphs);
                }
                else if (angle == 240)
                {
                    // Angle 240 gives (cx - 0.866r, cy - 0.5r), on the upper left, and it is
                    // assigned to cusp 12. Its intercepted signs fall between 240 and 270, before
                    // cusp 1.
                    cusp = 12;
                    degreesCuspString = Conversion.Fix((astroChartCalcs.Hcusps[12]) % 30).ToString();
                    if (Conversions.ToDouble(degreesCuspString) < 10)
                        degreesCuspString = degreesCuspString.PadLeft(2, '0') + Conversions.ToString(Strings.Chr(186));
                    else
                        degreesCuspString = degreesCuspString + Conversions.ToString(Strings.Chr(186));
                    // The degree text moves 0.9 font heights down and 0.5 left.
                    graphic.TranslateTransform((float)(x1 - (astroFont.Height * 0.5)), (float)(y1 + astroFont.Height * 0.9));
                    graphic.RotateTransform(0);
                    if (_boolBiWheel == true)
                        graphic.DrawString(degreesCuspString, degreeFontBiOutside, Brushes.Black, 0, 0, os3334);
                    else
                        graphic.DrawString(degreesCuspString, degreeFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    // The minutes move 0.55 font heights up and 0.45 right, across the glyph from
                    // the degree text.
                    graphic.TranslateTransform((float)(x1 + (astroFont.Height * 0.45)), (float)(y1 - astroFont.Height * 0.55));
                    graphic.RotateTransform(0);
                    graphic.DrawString(GetMinutes(new double[] { astroChartCalcs.Hcusps[12] }), minuteFont, Brushes.Black, 0, 0, os3334);
                    graphic.ResetTransform();
                    graphic.TranslateTransform((float)(x1 - 0), (float)(y1 + astroFont.Height * 0.2));
                    graphic.RotateTransform(0);
                    graphic.DrawString(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[12] }), astroFont, GetColourOfZodSign(GetSignOfCusp(new double[] { astroChartCalcs.Hcusps[12] }), colourGlyphs), 0, 0, os3334);
                    graphic.ResetTransform();
                    if (astroChartCalcs.Intercept[cusp, 2] != 0)
                    {
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 10, os3334, colourGlyphs);
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 2], dblOutsideradius, graphic, astroFont, cx, cy, angle + 20, os3334, colourGlyphs);
                    }
                    else if (astroChartCalcs.Intercept[cusp, 1] != 0)
                        DrawInterceptedSign(astroChartCalcs.Intercept[cusp, 1], dblOutsideradius, graphic, astroFont, cx, cy, angle + 15, os3334, colourGlyphs);
                }

                // After the 360 pass, angle becomes 390 and the condition below ends the loop. The
                // step must stay 30 for the angle to hit the exact values the if-chain tests.
                angle += 30;
            }
            while (angle <= 360);
        }
    }
}
