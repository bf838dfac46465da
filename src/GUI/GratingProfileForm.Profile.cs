/*
 * Draws a to-scale cross-section of a layered, periodic line profile from the values held in
 * ScanDaten, and writes a small control file naming an input, a slant and an output file.
 * show_profile maps heights onto a 320-pixel-tall frame and one period onto 220 pixels, so two
 * periods fill the 440-pixel frame. It paints horizontal bands from top to bottom, and each later
 * fill covers what came before, so the order of the fill calls shapes the picture. The
 * angle-coupling and CD2-coupling check boxes and the parallel option change the computed widths
 * and angles before anything is drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace GUI
{
    public partial class GratingProfileForm : UserControl
    {
        /// <summary>
        /// Rebuilds the whole image on each call from the current ScanDaten values and control
        /// states; only the bitmap field outlives the call, and it is replaced here.
        /// </summary>
        public void show_profile()
        {
            // decide is set to 0 here, so the branch below that tests decide always runs in this
            // method.
            decide = 0;
            // hges is the total stack height, and every vertical position below is 320 * (partial
            // height) / hges, so the drawing needs a non-zero total. Example: H1..H4 = 10, 20, 50,
            // 80 give hges = 160, so the H1 band ends 20 pixels below the top edge.
            double hges = ScanDaten.H1 + ScanDaten.H2 + ScanDaten.H3 + ScanDaten.H4;
            period = ScanDaten.Peri;
            // The previous bitmap is released before a new one, sized to the current picture box,
            // replaces it, so repeated calls do not keep old images alive.
            myImage?.Dispose();
            myImage = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            using Graphics graphics = Graphics.FromImage(myImage);
            // The box shows this bitmap, and every fill below paints into it through graphics,
            // which the using declaration disposes when the method returns.
            pictureBox1.Image = myImage;
            
            // With the origin at the centre, the frame runs from -posX to posX and from -posY to
            // posY. Band positions are computed from 0 at the top edge to 320 at the bottom and
            // shifted by subtracting posY.
            graphics.TranslateTransform(
              pictureBox1.Width / 2,
              pictureBox1.Height / 2);
            // Half-width and half-height of the frame in pixels; the frame is 440 by 320 whatever
            // the picture box size is.
            int posX = 220; 
            int posY = 160;
            graphics.Clear(Color.WhiteSmoke);
            if (decide == 0)
            {
                
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // Green outline of the frame.
                graphics.DrawLine(Pens.Green, -posX, posY, -posX, -posY);
                graphics.DrawLine(Pens.Green, posX, posY, posX, -posY);
                graphics.DrawLine(Pens.Green, posX, -posY, -posX, -posY);
                graphics.DrawLine(Pens.Green, posX, posY, -posX, posY);

                Point[] punkte4 = { new Point(-posX, posY), new Point(posX, posY) };

                graphics.FillPolygon(Brushes.Blue, punkte4);
                graphics.DrawLine(Pens.Green, posX, -posY, -posX, -posY);
                graphics.DrawLine(Pens.Green, posX, posY, -posX, posY);

                // Band edges in pixels from the frame top: y1 ends the top layer, y2 the second,
                // y3e starts the rounded foot, y3a ends it, y3 ends the third layer, and y4 ends
                // the H4E part of the fourth.
                double y1 = (320.0 * ScanDaten.H1 / hges);
                double y2 = (320.0 * (ScanDaten.H1 + ScanDaten.H2) / hges);
                // y3e lies Round (scaled) above y3a, so y3a - y3e = 320 * Round / hges is the
                // height of the rounded foot band, which later serves as a divisor.
                double y3e = (320.0 * (ScanDaten.H1 + ScanDaten.H2 + ScanDaten.H3 - ScanDaten.H3R-ScanDaten.Round) / hges);
                double y3a = (320.0 * (ScanDaten.H1 + ScanDaten.H2 + ScanDaten.H3 - ScanDaten.H3R) / hges);
                double y3 = (320.0 * (ScanDaten.H1 + ScanDaten.H2 + ScanDaten.H3) / hges);
                double y4 = (320.0 * (ScanDaten.H1 + ScanDaten.H2 + ScanDaten.H3 + ScanDaten.H4E) / hges);
                // fak converts lengths in period units to horizontal pixels, one period being posX
                // = 220 pixels. Example: Peri = 500 and Cd = 250 give fak = 0.44 and cx = 110,
                // half the period.
                double fak = (posX / ScanDaten.Peri);
                double cx = fak * ScanDaten.Cd;
                double cx2 = fak * ScanDaten.Cd2;
                double ang = ScanDaten.Ang;
                double ang2;
                double Round = fak * ScanDaten.Round;
                double TopRound = fak * ScanDaten.TopRound;
                // The same TopRound on the vertical scale, while the TopRound variable above uses
                // the horizontal scale.
                double y3TopRound = (320.0 * ScanDaten.TopRound / hges);
                int slices_cr = ScanDaten.Slices_cr;
                int slices_tcr = ScanDaten.Slices_tcr;
                double ywc, xw, xwo, xwu;
                // wc is the lower edge of the rounded-top zone: y1 plus the vertically scaled
                // TopRound.
                double wc = y1 + y3TopRound;
                // ang2 is the angle of the second sidewall. It equals ang when SlantPar is set;
                // otherwise it is Ang2, read as an offset from ang when angle coupling is checked.
                if (ScanDaten.SlantPar==true)
                {
                    ang2 = ang;
                }
                else
                {
                    if (checkBoxCouplingAng.Checked == true)
                        ang2 = ang + ScanDaten.Ang2;
                    else
                        ang2 = ScanDaten.Ang2;
                }

                //make consistent with AngCoupling and Couple CD2
                if (checkBoxCoupleCD2.Checked == true)
                {
                    // With CD2 coupling, cx2 becomes Cd2 plus a delta. The delta is Cd for the
                    // parallel option; otherwise it is Cd minus half the unrounded H3 height times
                    // the difference of the cotangents of ang2 and ang. Example: ang = ang2 makes
                    // that difference zero, so both options add plain Cd.
                    double y3RoundForCD2 = ScanDaten.H3 - ScanDaten.H3R - ScanDaten.Round;
                    double cd2deltafactor;
                    if (radioParallel.Checked == true)
                        cd2deltafactor = ScanDaten.Cd;
                    else
                        cd2deltafactor = ScanDaten.Cd - 0.5 * (y3RoundForCD2) * (1 / Math.Tan(ang2 * Math.PI / 180) - 1 / Math.Tan(ang * Math.PI / 180));
                    cx2 = fak * (ScanDaten.Cd2 + cd2deltafactor);
                }

                // The top layer H1 spans the full width from the frame top down to y1.
                Point[] punkte1 = { new Point(-posX, (int)(y1 - posY)), new Point(-posX, -posY), new Point(posX, -posY), new Point(posX, (int)(y1 - posY)) };
                graphics.FillPolygon(Brushes.Cyan, punkte1);


                // ywc holds the lower edge of the current slice. It starts at y2 and takes each
                // slice's top xwo, so the slices stack upward without gaps.
                ywc = y2;
                for (int i = 0; i < slices_tcr; i++)
                {
                    // The inset xw grows linearly with i, while fak2 shrinks to 0 at the last
                    // slice, so the slice top climbs from near wc to y1 and the DarkRed line
                    // narrows toward the top, rounding its upper corners. Example: slices_tcr = 4,
                    // i = 0 gives group 3 and fak2 = 1 - sqrt(7)/4 ≈ 0.34.
                    xw = i * TopRound / slices_tcr;
                    int group = slices_tcr - i - 1;
                    double fak2 = 1 - (Math.Sqrt((slices_tcr * slices_tcr - group * group))) / slices_tcr;
                    xwo = y1 + 320.0 * (ScanDaten.TopRound * fak2) / hges ;
                    // xwu is computed exactly like xwo, so every slice has a flat top.
                    xwu = y1 + 320.0 * (ScanDaten.TopRound * fak2) / hges ;
                    // Each slice paints five pieces left to right: background, the first-period
                    // line from xw to cx2 - xw, background, the second-period line, and background
                    // up to the right edge.
                    Point[] puntegruen1 = {
                        new Point(-posX,(int)(ywc - posY)),
                        new Point(-posX, (int)(xwo - posY)),
                        new Point((int)(xw - posX), (int)(xwo - posY)),
                        new Point((int)(xw - posX),  (int)(ywc - posY))
                    };
                    // The background is LightBlue only when Nk2a is exactly 1 + 0i and Mat2a is
                    // false, otherwise Orange; every background piece of this layer repeats the
                    // same test.
                    if (ScanDaten.Nk2a.Real == 1 && ScanDaten.Nk2a.Imaginary == 0 && ScanDaten.Mat2a == false)
                        graphics.FillPolygon(Brushes.LightBlue, puntegruen1);
                    else
                        graphics.FillPolygon(Brushes.Orange, puntegruen1);

                    Point[] puntrot2 = {
                        new Point((int)(xw - posX), (int)(ywc - posY)),
                        new Point((int)(xw - posX), (int)(xwo - posY)),
                        new Point((int)(cx2 - xw - posX), (int)(xwu - posY)),
                        new Point((int)(cx2 - xw - posX),  (int)(ywc - posY))
                    };
                    graphics.FillPolygon(Brushes.DarkRed, puntrot2);

                    Point[] puntegruen3 = {
                        new Point((int)(cx2 - xw - posX), (int)(ywc - posY)),
                        new Point((int)(cx2 - xw - posX), (int)(xwo - posY)),
                        new Point((int)(xw), (int)(xwo - posY)),
                        new Point((int)(xw),  (int)(ywc - posY))
                    };
                    if (ScanDaten.Nk2a.Real == 1 && ScanDaten.Nk2a.Imaginary == 0 && ScanDaten.Mat2a == false)
                        graphics.FillPolygon(Brushes.LightBlue, puntegruen3);
                    else
                        graphics.FillPolygon(Brushes.Orange, puntegruen3);

                    // The second-period line starts at x = 0, one period (posX pixels) to the
                    // right of the first.
                    Point[] puntrot4 = {
                        new Point((int)(xw), (int)(ywc - posY)),
                        new Point((int)(xw), (int)(xwo - posY)),
                        new Point((int)(cx2 - xw), (int)(xwo - posY)),
                        new Point((int)(cx2 - xw),  (int)(ywc - posY))
                    };
                    graphics.FillPolygon(Brushes.DarkRed, puntrot4);

                    Point[] puntegruen5 = {
                        new Point((int)(cx2 - xw), (int)(ywc - posY)),
                        new Point((int)(cx2 - xw), (int)(xwo - posY)),
                        new Point((int)(posX), (int)(xwo - posY)),
                        new Point((int)(posX),  (int)(ywc - posY))
                    };
                    if (ScanDaten.Nk2a.Real == 1 && ScanDaten.Nk2a.Imaginary == 0 && ScanDaten.Mat2a == false)
                        graphics.FillPolygon(Brushes.LightBlue, puntegruen5);
                    else
                        graphics.FillPolygon(Brushes.Orange, puntegruen5);

                    ywc = xwo;
                }
                // After the loop, the band from wc down to y2 is repainted flat: background across
                // the frame, then the line at its full width cx2 in both periods. This covers the
                // first slice, which reached all the way down to y2.
                Point[] punkte6 = {
                        new Point(-posX, (int)(y2  - posY)),
                        new Point(-posX, (int)(wc - posY)),
                        new Point(posX, (int)(wc - posY)),
                        new Point(posX, (int)(y2  - posY))
                    };
                if (ScanDaten.Nk2a.Real == 1 && ScanDaten.Nk2a.Imaginary == 0 && ScanDaten.Mat2a == false)
                    graphics.FillPolygon(Brushes.LightBlue, punkte6);
                else
                    graphics.FillPolygon(Brushes.Orange, punkte6);

                Point[] punkte2 = {
                        new Point(-posX, (int)(y2 - posY)),
                        new Point(-posX, (int)(wc - posY)),
                        new Point((int)(cx2 - posX), (int)(wc - posY)),
                        new Point((int)(cx2 - posX),  (int)(y2 - posY))
                    };

                graphics.FillPolygon(Brushes.DarkRed, punkte2);

                Point[] punkte3 = {
                        new Point(0, (int)(y2 - posY)),
                        new Point(0, (int)(wc - posY)),
                        new Point((int)cx2, (int)(wc - posY)),
                        new Point((int)cx2,  (int)(y2 - posY))
                    };
                graphics.FillPolygon(Brushes.DarkRed, punkte3);


                // cx3 centres the third-layer shape under the line above it. Example: cx2 = 120
                // and cx = 100 give cx3 = 10, shifting the lower shape 10 pixels right so both
                // shapes share a centre.
                double cx3 = 0.5 * (cx2 - cx);
                // The slanted third layer is drawn only when H3 exceeds the residual H3R;
                // otherwise the else branch paints plain bands.
                if (ScanDaten.H3 > ScanDaten.H3R)
                {
                    // corr is the horizontal run in pixels of a wall of height H3 at angle ang.
                    // corr2 is the same run at ang2, and corr4 is the run at the mean angle,
                    // because dividing degrees by 360 instead of 180 halves them. At ang = 90 the
                    // cotangent is near zero, giving a vertical wall.
                    double corr = fak * ScanDaten.H3 / Math.Tan(Math.PI * ang / 180);
                    double corr2, corr4;
                    if (ScanDaten.SlantPar == true)
                    {
                        corr2 = corr;
                        corr4 = corr;
                    }
                    else
                    {
                        corr2 = fak * ScanDaten.H3 / Math.Tan(Math.PI * ang2 / 180);
                        corr4 = fak * ScanDaten.H3 / Math.Tan(Math.PI * (ang2 + ang) / 360);
                    }
                    // With parallel sidewalls corr = corr2 = corr4 = c, so corr3 = corr5 = 0 and
                    // corr6 = c. The top edge then runs from -posX + cx3 to -posX + cx + cx3, and
                    // the bottom edge is shifted right by c, forming a parallelogram.
                    double corr3 = (corr - corr4) / 2;
                    double corr5 = (corr2 - corr4) / 2;
                    double corr6 = (corr + corr2) / 2;

                    Point[] punkte5 = {
                        new Point(-posX, (int)(y3e - posY)),
                        new Point(-posX, (int)(y2 - posY)),
                        new Point(posX, (int)(y2 - posY)),
                        new Point(posX,  (int)(y3e - posY))
                    };
                    // The background of the slanted band, from y2 to y3e, is always LightBlue and
                    // does not use the Nk2a test.
                    graphics.FillPolygon(Brushes.LightBlue, punkte5);

                    Point[] punkte7 = {
                        new Point((int)(-posX + corr3 + corr6 + cx3), (int)(y3e - posY)),
                        new Point((int)(-posX - corr3 + cx3), (int)(y2 - posY)),
                        new Point((int)(cx - posX - corr5 + cx3), (int)(y2 - posY)),
                        new Point((int)(cx - posX + corr5 + corr6 + cx3), (int)(y3e - posY))
                    };
                    graphics.FillPolygon(Brushes.YellowGreen, punkte7);

                    // xw is the bottom-right corner of the second-period shape. If it passes the
                    // right edge posX, the shape is cut there, and ewcol records that the overflow
                    // corr7 must reappear at the left edge.
                    xw = cx + corr5 + corr6 + cx3;
                    bool ewcol = false;
                    double corr7=0;
                    if (xw > posX)
                    {
                        // ywc is where the sloped right wall meets x = posX: y3e raised by the
                        // overflow times tan(ang2), the posX factors cancelling. Example: a
                        // 10-pixel overflow at ang2 = 45 gives ywc = y3e - 10.
                        ywc = y3e - posX * (xw - posX) * Math.Tan(ang2 * Math.PI / 180) / posX;
                        corr7=xw - posX; 
                        xw = posX;
                        ewcol = true;
                    }
                    else
                        ywc = y3e;
                    // In the clipped case a fifth vertex is added, so the polygon follows the
                    // frame edge down to y3e.
                    if (ewcol == true)
                    {
                        Point[] punkte7a = {
                        new Point((int)(corr3 + corr6 + cx3), (int)(y3e - posY)),
                        new Point((int)(-corr3 + cx3), (int)(y2 - posY)),
                        new Point((int)(cx - corr5 + cx3), (int)(y2 - posY)),
                        new Point((int)xw, (int)(ywc - posY)),
                        new Point((int)xw, (int)(y3e - posY))
                    };
                        graphics.FillPolygon(Brushes.YellowGreen, punkte7a);
                    }
                    else
                    {
                        Point[] punkte7a = {
                        new Point((int)(corr3 + corr6 + cx3), (int)(y3e - posY)),
                        new Point((int)(-corr3 + cx3), (int)(y2 - posY)),
                        new Point((int)(cx - corr5 + cx3), (int)(y2 - posY)),
                        new Point((int)xw, (int)(ywc - posY))
                    };
                        graphics.FillPolygon(Brushes.YellowGreen, punkte7a);
                    }

                    // The wrapped piece is a triangle at the left edge, running from ywc down to
                    // y3e and corr7 pixels wide.
                    if (ewcol == true)
                    {
                        Point[] punkte7a = {
                        new Point(-posX, (int)(ywc - posY)),
                        new Point(-posX,  (int)(y3e - posY)),
                        new Point((int)(corr7 - posX), (int)(y3e - posY))
                    };
                        graphics.FillPolygon(Brushes.YellowGreen, punkte7a);
                    }

                    // ccr and ccr2 are the horizontal runs of the foot height Round at ang and at
                    // ang2; they keep the walls sloping through the rounded band.
                    double ccr = fak * ScanDaten.Round / Math.Tan(Math.PI * ang / 180);
                    double ccr2;
                    if (ScanDaten.SlantPar == true)
                        ccr2 = ccr;
                    else
                        ccr2 = fak * ScanDaten.Round / Math.Tan(Math.PI * ang2 / 180);
                    double ccr3 = 0;
                    double ccr4 = 0;
                    double xw_round = 0;
                    double ywc1 = 0;
                    double ywcPrev = 0;
                    slices_cr = ScanDaten.Slices_cr;

                    // The foot band from y3e to y3a is cut into slices_cr equal-height slices, and
                    // slice i covers ywcPrev to ywc1. With slices_cr = 0 the loop is skipped.
                    for (int i = 0; i < slices_cr; i++)
                    {
                        int group = slices_cr - i - 1;
                        // xw_round is 0 at i = 0 and grows with i, so each lower slice widens
                        // outward on both sides, rounding the foot. Example: slices_cr = 2, i = 1
                        // gives Round * (1 - sqrt(3)/2) ≈ 0.13 * Round.
                        xw_round = Round * (1.0 - (Math.Sqrt((slices_cr * slices_cr - i * i))) / slices_cr);
                        // fak10 = (i + 1) / slices_cr, so ywc1 is the lower edge of slice i within
                        // the foot band.
                        double fak10 = Convert.ToDouble(slices_cr - group) / Convert.ToDouble(slices_cr);
                        ywc1 = 320.0 * (ScanDaten.Round * fak10) / hges;
                        // ccr3 and ccr4 add the wall slope at the slice's mid-height: cx3 plus the
                        // mid-height fraction of the band times ccr2 or ccr.
                        ccr3 = cx3 + 0.5 * (ywc1 + ywcPrev) * ccr2 / (y3a - y3e);
                        ccr4 = cx3 + 0.5 * (ywc1 + ywcPrev) * ccr / (y3a - y3e);

                        // Each slice first repaints the full width LightBlue, then the slab of
                        // each period is drawn on top.
                        Point[] punkte8 = {
                        new Point(-posX, (int)(y3e + ywc1  - posY)),
                        new Point(-posX, (int)(y3e + ywcPrev - posY)),
                        new Point(posX, (int)(y3e + ywcPrev - posY)),
                        new Point(posX,  (int)(y3e + ywc1 - posY))
                    };
                        graphics.FillPolygon(Brushes.LightBlue, punkte8);

                        xwo = (corr3 + corr6 - posX - xw_round + ccr4);
                        xw = cx - posX + corr5 + corr6 + xw_round + ccr3;

                        Point[] punkte9 = {
                        new Point((int)(xwo), (int)(y3e + ywc1 - posY)),
                        new Point((int)(xwo), (int)(y3e + ywcPrev - posY)),
                        new Point((int)(xw), (int)(y3e + ywcPrev - posY)),
                        new Point((int)(xw),  (int)(y3e + ywc1 - posY))
                    };
                        graphics.FillPolygon(Brushes.YellowGreen, punkte9);

                        if (ewcol)
                        {
                            Point[] punkte10 = {
                        new Point(-posX, (int)(y3e + ywc1 - posY)),
                        new Point(-posX, (int)(y3e + ywcPrev - posY)),
                        new Point((int)(xw - posX), (int)(y3e + ywcPrev - posY)),
                        new Point((int)(xw - posX),  (int)(y3e + ywc1 - posY))
                    };
                            graphics.FillPolygon(Brushes.YellowGreen, punkte10);
                        }

                        // The second-period slab uses the same formulas without the -posX shift;
                        // only its right side is clamped to the frame edge.
                        xwo = (corr3 + corr6 - xw_round + ccr4);
                        xw = cx + corr5 + corr6 + xw_round + ccr3;
                        if (xw > posX) xw = posX;
                        Point[] punkte9a = {
                        new Point((int)(xwo), (int)(y3e + ywc1 - posY)),
                        new Point((int)(xwo), (int)(y3e + ywcPrev - posY)),
                        new Point((int)(xw), (int)(y3e + ywcPrev - posY)),
                        new Point((int)(xw),  (int)(y3e + ywc1 - posY))
                    };
                        graphics.FillPolygon(Brushes.YellowGreen, punkte9a);

                        // This slice's lower edge becomes the next slice's upper edge.
                        ywcPrev = ywc1;
                    }

                    // Between y3a and y3 the residual H3R band is YellowGreen across the whole
                    // width.
                    Point[] punkte11 = {
                        new Point(-posX, (int)(y3 - posY)),
                        new Point(-posX, (int)(y3a - posY)),
                        new Point(posX, (int)(y3a - posY)),
                        new Point(posX,  (int)(y3 - posY))
                    };
                    graphics.FillPolygon(Brushes.YellowGreen, punkte11);

                    // The H4E part, from y3 to y4, gets a LightBlue background with LightGray
                    // blocks under each foot.
                    Point[] punkte12 = {
                        new Point(-posX, (int)(y4 - posY)),
                        new Point(-posX, (int)(y3 - posY)),
                        new Point(posX, (int)(y3 - posY)),
                        new Point(posX,  (int)(y4 - posY))
                    };
                    graphics.FillPolygon(Brushes.LightBlue, punkte12);

                    // The block widths reuse the bottom slice's geometry. After the loop, ywcPrev
                    // equals the full scaled Round, so half of ywc1 + ywcPrev equals y3a - y3e and
                    // ccr3 = cx3 + ccr2. The Round > 0 test keeps the division by y3a - y3e, which
                    // is zero when Round is zero, out of the flat case; that case uses the walls'
                    // own bottom corners.
                    if (ScanDaten.Round > 0)
                    {
                        ywc1 = 320.0 * ScanDaten.Round / hges;
                        xw_round = Round * (1.0 - (Math.Sqrt((slices_cr * slices_cr - (slices_cr - 1) * (slices_cr - 1)))) / slices_cr);
                        ccr3 = cx3 + 0.5 * (ywc1 + ywcPrev) * ccr2 / (y3a - y3e);
                        ccr4 = cx3 + 0.5 * (ywc1 + ywcPrev) * ccr / (y3a - y3e);
                        xwo = (corr3 + corr6 - posX - xw_round + ccr4);
                        xw = cx - posX + corr5 + corr6 + xw_round + ccr3;
                    }
                    else
                    {
                        xwo = (corr3 + corr6 - posX);
                        xw = cx - posX + corr5 + corr6;
                    }
                    ywc1 = 320.0 * ScanDaten.Round / hges;

                    Point[] punkte14 = {
                        new Point((int)(xwo), (int)(y4 - posY)),
                        new Point((int)(xwo), (int)(y3 - posY)),
                        new Point((int)(xw), (int)(y3 - posY)),
                        new Point((int)(xw),  (int)(y4 - posY))
                    };
                    graphics.FillPolygon(Brushes.LightGray, punkte14);
                    if (ewcol)
                    {
                        Point[] punkte12a = {
                        new Point(-posX, (int)(y4 - posY)),
                        new Point(-posX, (int)(y3 - posY)),
                        new Point((int)(xw - posX), (int)(y3 - posY)),
                        new Point((int)(xw - posX),  (int)(y4 - posY))
                    };
                        graphics.FillPolygon(Brushes.LightGray, punkte12a);
                    }

                    if (ScanDaten.Round > 0)
                    {
                        xw_round = Round * (1.0 - (Math.Sqrt((slices_cr * slices_cr - (slices_cr - 1) * (slices_cr - 1)))) / slices_cr);
                        ccr3 = cx3 + 0.5 * (ywc1 + ywcPrev) * ccr2 / (y3a - y3e);
                        ccr4 = cx3 + 0.5 * (ywc1 + ywcPrev) * ccr / (y3a - y3e);
                        xwo = (corr3 + corr6 - xw_round + ccr4);
                        xw = cx + corr5 + corr6 + xw_round + ccr3;
                    }
                    else
                    {
                        xwo = (corr3 + corr6);
                        xw = cx + corr5 + corr6;
                    }
                    // Clamp the second-period block at the right frame edge.
                    if (xw > posX) xw = posX;
                    Point[] punkte15 = {
                        new Point((int)(xwo), (int)(y4 - posY)),
                        new Point((int)(xwo), (int)(y3 - posY)),
                        new Point((int)(xw), (int)(y3 - posY)),
                        new Point((int)(xw),  (int)(y4 - posY))
                    };
                    graphics.FillPolygon(Brushes.LightGray, punkte15);

                    // Everything below y4, down to the frame bottom, is LightGray.
                    Point[] punkte16 = {
                        new Point(-posX, posY),
                        new Point(-posX, (int)(y4 - posY)),
                        new Point(posX, (int)(y4 - posY)),
                        new Point(posX, posY)
                    };
                    graphics.FillPolygon(Brushes.LightGray, punkte16);


                }
                else
                {
                    // When H3 does not exceed H3R, the third layer is a full-width band from y2 to
                    // y3, and everything below it is gray.
                    Point[] punkte17 = {
                        new Point(-posX, (int)(y3 - posY)),
                        new Point(-posX, (int)(y2 - posY)),
                        new Point(posX, (int)(y2 - posY)),
                        new Point(posX,  (int)(y3 - posY))
                    };
                    graphics.FillPolygon(Brushes.YellowGreen, punkte17);

                    Point[] punkte18 = {
                        new Point(-posX, posY),
                        new Point(-posX, (int)(y3 - posY)),
                        new Point(posX, (int)(y3 - posY)),
                        new Point(posX, posY)
                    };
                    graphics.FillPolygon(Brushes.LightGray, punkte18);
                }
            }
        }

        /// <summary>
        /// Writes unigit.ctr into the directory of the running assembly as three lines, each a
        /// single-quoted path in that directory: input.txt, slant.ust and output.ctr.
        /// </summary>
        public void generate_unigit_ctr()
        {
            string directoryName = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;
            try
            {
                // Setting the current directory makes the relative file name below resolve to the
                // assembly directory. If that directory is missing, a message is shown and the
                // method continues, so the file lands in whatever the current directory then is.
                Directory.SetCurrentDirectory(directoryName);
            }
            catch (DirectoryNotFoundException)
            {
                    System.Windows.Forms.MessageBox.Show(string.Format("The specified directory does not exist. {0}", directoryName),
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            using StreamWriter outfile = new StreamWriter("unigit.ctr");
            // Paths are joined with a backslash, the Windows separator.
            outfile.WriteLine("'" + directoryName + "\\input.txt" + "'");
            outfile.WriteLine("'" + directoryName + "\\slant.ust" + "'");
            outfile.WriteLine("'" + directoryName + "\\output.ctr" + "'");
            outfile.Close();

        }
        /// <summary>
        /// When called with disposing true, releases the designer components container, then always
        /// lets the base class dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
