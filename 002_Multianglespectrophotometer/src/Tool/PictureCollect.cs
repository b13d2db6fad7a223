using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using Globalization;
using Multi_angle_spectrophotometer.Data.Entity;

namespace Multi_angle_spectrophotometer.Tool
{
    /// <summary>
    /// 绘制图片工具
    /// </summary>
    public static class PictureCollect
    {

        #region 以特定公式画出不同颜色

       

        /// <summary>
        /// 绘制---颜色差异界面
        /// </summary>
        /// <param name="inWidth">宽度</param>
        /// <param name="inHeight">高度</param>
        /// <param name="tolerance">标准</param>
        /// <param name="samples">数据值</param>
        /// <returns></returns>
        public static Bitmap ShowColorDiffer(int inWidth, int inHeight, Tolerance tolerance, List<(double l_, double a_, double b_)> samples)
        {
            // Builds the chart in layers: white canvas, a*-b* square with axes and coloured edge
            // bars, the dL* bar to its right, text labels, sample markers and finally the
            // tolerance overlay. Each later layer is drawn on top of the earlier ones.
            Bitmap bp;
            Graphics g;
            

            #region 初始化绘图板

            //初始化图片大小
            if (inWidth < 360 || inHeight < 260)
            {
                // If either side is below the minimum, both sides are reset. For example, 800x200
                // becomes 360x260, so the larger width is discarded as well.
                inWidth = 360;
                inHeight = 260;
            }

            //绘图主界面                   
            bp = new Bitmap(inWidth, inHeight, System.Drawing.Imaging.PixelFormat.Format32bppRgb);

            //实例化图框
            g = Graphics.FromImage(bp);
            // Format32bppRgb carries no alpha, so clearing to white gives an opaque background for
            // everything drawn after it.
            g.Clear(Color.White);

            #endregion

            #region 绘制主图

            // The 70 px taken from the width leaves room for the dL* bar and its labels to the
            // right of the square. For example, 360x260 gives PicW 290 and PicH 240.
            int PicW = inWidth - 70;//Lab图片宽度
            int PicH = inHeight - 20;//Lab图片高度
            float xrectWidth = 0;
            float yrectWidth = 0;

            // The a*-b* plot is square, and its side is 9/11 of the smaller of PicW and PicH. With
            // 290x240 that is 240*9/11 ≈ 196.36 px, which leaves margin for the axis labels.
            if (PicW > PicH)
            {
                yrectWidth = xrectWidth = PicH * 9 / 11f;//a-b平面图片宽度
            }
            else
            {
                yrectWidth = xrectWidth = PicW * 9 / 11f;//a-b平面图片宽度
            }

            // The square is centred within PicW and then pushed 15 px right, and centred
            // vertically in the full height. With a side of 196.36 this gives PicX ≈
            // (290-196.36)/2+15 ≈ 61.8 and PicY ≈ (260-196.36)/2 ≈ 31.8.
            float PicX = (PicW - xrectWidth) / 2 + 15;
            float PicY = (inHeight - yrectWidth) / 2;
            // One tenth of the side. The coloured edge bars run from 1 to 9 intervals, and the
            // tolerance circle and dL* lines use 5 intervals as half the side.
            float interval = yrectWidth / 10f;//每10-20px对应1格

            // pf1/pf2 are the ends of the horizontal a* axis and pf3/pf4 the ends of the vertical
            // b* axis, both through the centre of the square.
            PointF pf1 = new PointF(PicX, PicY + yrectWidth / 2);  //出发点(左)
            PointF pf2 = new PointF(PicX + xrectWidth, PicY + yrectWidth / 2);  //终点(右)
            PointF pf3 = new PointF(PicX + xrectWidth / 2, PicY);  //出发点(上)
            PointF pf4 = new PointF(PicX + xrectWidth / 2, PicY + yrectWidth);  //终点(下)
            PointF center = new PointF(PicX + xrectWidth / 2, PicY + yrectWidth / 2);

            // With no samples both maxima are 0, which gives the smallest scale of 5. The
            // largest magnitude on each axis is used here.
            double max_a = (samples == null || samples.Count == 0) ? 0 : samples.Select(v => Math.Abs(v.a_)).Max();//最大差值
            double max_b = (samples == null || samples.Count == 0) ? 0 : samples.Select(v => Math.Abs(v.b_)).Max();

            double maxValue = Math.Max(Math.Abs(max_a), Math.Abs(max_b));
            int maxV;
            if (maxValue >= 50)
            {
                maxV = 100;
            }
            else if (maxValue >= 25.0 && maxValue < 50)
            {
                maxV = 50;
            }
            else if (maxValue >= 10.0 && maxValue < 25)
            {
                maxV = 25;
            }
            else if (maxValue >= 5.0 && maxValue < 10)
            {
                maxV = 10;
            }
            else
                maxV = 5;

            // Does the same for the dL* bar, using the largest absolute L difference.
            // maxLV is the value drawn at the top and bottom of the bar.
            double maxLvalue = (samples == null || samples.Count == 0) ? 0 : samples.Select(v => Math.Abs(v.l_)).Max();
            int maxLV;
            // The bar scale follows the same idea for L. For example, a largest |dL| of 35 gives
            // maxLV 50, and 8 gives 10.
            if (maxLvalue >= 200)
            {
                maxLV = 200;
            }
            else if (maxLvalue >= 50.0 && maxLvalue < 100)
            {
                maxLV = 100;
            }
            else if (maxLvalue >= 20 && maxLvalue < 50)
            {
                maxLV = 50;
            }
            else if (maxLvalue >= 10.0 && maxLvalue < 20)
            {
                maxLV = 20;
            }
            else
                maxLV = 10;

            Pen penNormal = new Pen(Brushes.Black, 2);

            // The two axis lines go first, then the grey frame, then four 4.5 px bars just inside
            // the left (green), bottom (blue), right (red) and top (yellow) edges, each spanning
            // the middle eight tenths of its side.
            g.DrawLine(penNormal, pf2, pf1);
            g.DrawLine(penNormal, pf4, pf3);
            g.DrawRectangle(new Pen(Brushes.DimGray, 2), PicX, PicY, xrectWidth, yrectWidth);
            g.DrawLine(new Pen(Brushes.Green, 4.5f), PicX + 2, PicY + interval, PicX + 2, PicY + 9 * interval);
            g.DrawLine(new Pen(Brushes.Blue, 4.5f), PicX + interval, PicY - 2 + yrectWidth, PicX + 9 * interval, PicY - 2 + yrectWidth);
            g.DrawLine(new Pen(Brushes.Red, 4.5f), PicX - 2 + xrectWidth, PicY + interval, PicX - 2 + xrectWidth, PicY + 9 * interval);
            g.DrawLine(new Pen(Brushes.Yellow, 4.5f), PicX + interval, PicY + 1, PicX + 9 * interval, PicY + 1);

            // inter equals interval. Ticks are laid out in tenths of the side, out from the
            // centre.
            float inter = yrectWidth / 10;
            int smallX = 0;
            float smallPos = 0;

            // Each pass draws four 6 px ticks at smallX tenths from the centre: right, left, down
            // and up. Passes continue until half the side is covered. The first pass (smallX 0)
            // draws the ticks at the centre itself.
            while (smallPos < yrectWidth / 2)
            {
                int len = 3;
                PointF pointF3 = new PointF(PicX + xrectWidth / 2 + smallX * inter, PicY + yrectWidth / 2 - len);
                PointF pointF4 = new PointF(PicX + xrectWidth / 2 + smallX * inter, PicY + yrectWidth / 2 + len);
                g.DrawLine(new Pen(Brushes.Black, 1.5f), pointF3, pointF4);
                pointF3 = new PointF(PicX + xrectWidth / 2 - smallX * inter, PicY + yrectWidth / 2 - len);
                pointF4 = new PointF(PicX + xrectWidth / 2 - smallX * inter, PicY + yrectWidth / 2 + len);
                g.DrawLine(new Pen(Brushes.Black, 1.5f), pointF3, pointF4);

                pointF3 = new PointF(PicX + xrectWidth / 2 - len, PicY + yrectWidth / 2 + smallX * inter);
                pointF4 = new PointF(PicX + xrectWidth / 2 + len, PicY + yrectWidth / 2 + smallX * inter);
                g.DrawLine(new Pen(Brushes.Black, 1.5f), pointF3, pointF4);
                pointF3 = new PointF(PicX + xrectWidth / 2 - len, PicY + yrectWidth / 2 - smallX * inter);
                pointF4 = new PointF(PicX + xrectWidth / 2 + len, PicY + yrectWidth / 2 - smallX * inter);
                g.DrawLine(new Pen(Brushes.Black, 1.5f), pointF3, pointF4);
                smallX++;
                smallPos += inter;
            }

            Pen penLine = new Pen(Brushes.White, 1);
            penLine.DashStyle = DashStyle.Custom;
            penLine.DashPattern = new Single[] { 2, 2 };//设置虚线样式;


            // This 3 px pen draws the left border of the dL* bar. The dashed pen set up just above
            // is replaced here before it is used.
            penLine = new Pen(Brushes.Black, 3);

            // The dL* bar starts xlenth (30 px) right of the square and is Star (40 px) wide. Its
            // centre line is at PicX + side + 50.
            int xlenth = 30;//左(右)顶点与矩形边框距离
            int Star = 40;
           
            // The bar is filled dark grey over the full height of the square, so its top and
            // bottom line up with the plot.
            g.FillRectangle(Brushes.DimGray, PicX + xrectWidth + xlenth, PicY, Star, yrectWidth);
            g.DrawLine(penLine, new PointF(PicX + xrectWidth + xlenth, PicY), new PointF(PicX + xrectWidth + xlenth, PicY + yrectWidth + 3));
       
            penLine = new Pen(Brushes.Black, 2);//纵轴中位线
            g.DrawLine(penLine, new PointF(PicX + xrectWidth + xlenth + Star / 2, PicY), new PointF(PicX + xrectWidth + xlenth + Star / 2, PicY + yrectWidth));

            // The 6 px white line marks the top end of the bar and the 6 px black line marks the
            // bottom end.
            penLine = new Pen(Brushes.White, 6);//纵轴上边白线
            g.DrawLine(penLine, new PointF(PicX + xrectWidth + xlenth, PicY), new PointF(PicX + xrectWidth + xlenth + Star, PicY));

            penLine = new Pen(Brushes.Black, 6); //纵轴下边黑线
            g.DrawLine(penLine, new PointF(PicX + xrectWidth + xlenth, PicY + yrectWidth), new PointF(PicX + xrectWidth + xlenth + Star, PicY + yrectWidth));
           
            int okk = 0;
            // Ticks are placed every tenth down the bar. The middle one is long, 13 px each side
            // of centre. okk == 5 catches the middle tick even when the running float sum kk never
            // exactly equals half the side.
            for (float kk = inter; kk < yrectWidth; kk += inter)
            {
                okk++;
                int kklen = 3;
                if (kk == yrectWidth / 2 || okk == 5)
                {
                    kklen = Star / 2 - 7;
                }
                PointF pointkk3 = new PointF(PicX + xrectWidth + xlenth + Star / 2 - kklen, PicY + kk);
                PointF pointkk4 = new PointF(PicX + xrectWidth + xlenth + Star / 2 + kklen, PicY + kk);
                g.DrawLine(new Pen(Brushes.Black, 2), pointkk3, pointkk4);
            }

            // One 8 pt bold font is used for every label. The matrix positions the b* and lower
            // dL* labels by translation, and those labels are drawn at the origin bf.
            Font fonta = new Font("宋体", 8, FontStyle.Bold);//绘制字体                       
            SolidBrush brushColor = new SolidBrush(Color.Green);
            PointF bf = new PointF(0, 0);
            Matrix mymatrix = new Matrix();
            SizeF size;

            
            

            // The "0" sits just right of the bar at mid height, level with L difference zero.
            string strdraw = "0";
            size = g.MeasureString(strdraw, fonta);
            g.DrawString(strdraw, fonta, Brushes.Black, PicX + xrectWidth + xlenth + Star, PicY + yrectWidth / 2 - size.Height / 2);

            // The top label is centred over the bar and placed one text height above it, showing
            // the +maxLV that the bar's top edge stands for.
            strdraw = string.Format("dL*+{0}", maxLV);
            size = g.MeasureString(strdraw, fonta);
            g.DrawString(strdraw, fonta, Brushes.Black, PicX + xrectWidth + xlenth + Star / 2 - size.Width / 2, PicY - size.Height);

            brushColor.Color = Color.Black;
            
            // The right-hand labels stack three lines around the horizontal axis at the square's
            // right edge: "da*" above, "+maxV" on the axis, and the reddish-side text below.
            strdraw = string.Format("da*",maxV);
            size=g.MeasureString(strdraw, fonta);
            g.DrawString(strdraw, fonta, brushColor, PicX + xrectWidth, PicY + yrectWidth / 2 - size.Height * 1.5f);
            strdraw = string.Format("+{0}",maxV);
            size = g.MeasureString(strdraw, fonta);
            g.DrawString(strdraw, fonta, brushColor, PicX + xrectWidth , PicY + yrectWidth / 2 - size.Height / 2);

            // The localized text is used as a format string with maxV. A translation containing
            // {0} would therefore show the scale, and one without it is drawn as is.
            strdraw = string.Format(MultiLanguage.ToMultiLanguage("偏红"), maxV);
            size = g.MeasureString(strdraw, fonta);
            g.DrawString(strdraw, fonta, brushColor, PicX + xrectWidth, PicY + yrectWidth / 2 + size.Height / 2);
            strdraw = string.Format("da*", maxV);
            size = g.MeasureString(strdraw, fonta);
            // Left-hand labels are right-aligned to the square's left edge by subtracting each
            // measured width. They mirror the right-hand stack with "-maxV" and the greenish-side
            // text.
            g.DrawString(strdraw, fonta, brushColor, PicX - size.Width, PicY + yrectWidth / 2 - size.Height * 1.5f);
            
            strdraw = string.Format("-{0}", maxV);
            size = g.MeasureString(strdraw, fonta);
            g.DrawString(strdraw, fonta, brushColor, PicX - size.Width, PicY + yrectWidth / 2 - size.Height / 2);

            strdraw = string.Format( MultiLanguage.ToMultiLanguage("偏绿"), maxV);
            size = g.MeasureString(strdraw, fonta);
            g.DrawString(strdraw, fonta, brushColor, PicX - size.Width, PicY + yrectWidth / 2 + size.Height / 2);

            // The b* labels are centred above and below the square by translating the matrix and
            // drawing at bf (0,0). The bottom label sits a quarter text height below the frame.
            strdraw = string.Format("db* +{0} " + MultiLanguage.ToMultiLanguage("偏黄"), maxV);
            size = g.MeasureString(strdraw, fonta);
            mymatrix.Translate(PicX + xrectWidth / 2 - size.Width / 2, PicY - size.Height);
            g.Transform = mymatrix;
            g.DrawString(strdraw, fonta, brushColor, bf);
            // Reset returns the matrix to identity, so the next Translate starts from the origin
            // rather than adding to the previous offset.
            mymatrix.Reset();
            strdraw = string.Format("db* -{0} " + MultiLanguage.ToMultiLanguage("偏蓝"), maxV);
            size = g.MeasureString(strdraw, fonta);
            mymatrix.Translate(PicX + xrectWidth / 2 - size.Width / 2, PicY + yrectWidth + size.Height / 4);
            g.Transform = mymatrix;
            g.DrawString(strdraw, fonta, brushColor, bf);
            mymatrix.Reset();

            // This label is not measured. It is drawn at a fixed offset from the bar's left edge,
            // 5 px below the square.
            strdraw = string.Format("dL*-{0}", maxLV);
            mymatrix.Translate(PicX + xrectWidth + 30, PicY + yrectWidth + 5);
            g.Transform = mymatrix;
            g.DrawString(strdraw, fonta, brushColor, bf);
            // The identity matrix is reassigned to the Graphics. Without this, every marker and
            // tolerance line drawn later would be shifted by the last label's offset.
            mymatrix.Reset();
            g.Transform = mymatrix;


            //绘制颜色值点
            if (samples != null)
            {

                // Each sample gets a blue cross with a red, blue-outlined square on the a*-b*
                // plane, plus a red triangle beside the dL* bar.
                foreach (var item in samples)
                {
                    float wid = xrectWidth / 2;
                    float hei = yrectWidth / 2;

                    // a and b are scaled so that ±maxV reaches the square's edges. b is negated
                    // because screen y grows downward. Example: maxV 25 and half side 98.18 put a
                    // = 12.5 at 49.09 px right of centre and b = 10 at 39.27 px above it.
                    float pX = (float)(item.a_ / maxV) * wid + PicX + xrectWidth / 2;
                    float pY = (float)(-item.b_ / maxV) * hei + PicY + yrectWidth / 2;
                    PointF point = new PointF(pX, pY);

                    // Marker sizes follow the plot: the cross spans 1/20 of the side and the
                    // filled square 1/40.
                    float sizeColor = xrectWidth / 20;
                    float pointSidth = xrectWidth / 40;
                    g.DrawLine(System.Drawing.Pens.Blue, pX - sizeColor / 2, pY, pX + sizeColor / 2, pY);
                    g.DrawLine(System.Drawing.Pens.Blue, pX, pY - sizeColor / 2, pX, pY + sizeColor / 2);

                    g.FillRectangle(Brushes.Red, pX - pointSidth / 2, pY - pointSidth / 2, pointSidth, pointSidth);
                    g.DrawRectangle(System.Drawing.Pens.Blue, pX - pointSidth / 2, pY - pointSidth / 2, pointSidth, pointSidth);

                    // heightValue is the distance from the top of the square. Both branches equal
                    // half − half·l/maxLV, so positive L sits above the middle. Example: maxLV 10,
                    // half 98.18 and l = 4 give 58.91 px from the top.
                    float heightValue = 0;
                    float highVlue = yrectWidth / 2;
                    if (item.l_ > 0)
                    {
                        heightValue = (float)(highVlue - highVlue * (Math.Abs(item.l_) / maxLV));
                    }
                    else
                    {
                        heightValue = (float)(highVlue + highVlue * (Math.Abs(item.l_) / maxLV));
                    }

                    float leg_size = yrectWidth / 30;
                    // The triangle's tip is at PicX + side + 34, which is 4 px into the bar since
                    // the bar starts at +30. Its base lies leg_size (1/30 of the side) to the
                    // left, so it points right into the bar at the sample's L level.
                    PointF aPointF = new PointF(PicX + xrectWidth + Star - 6, PicY + heightValue);
                    PointF bPointF = new PointF(PicX + xrectWidth + Star - 6 - leg_size, PicY + heightValue - leg_size / 2);
                    PointF cPointF = new PointF(PicX + xrectWidth + Star - 6 - leg_size, PicY + heightValue + leg_size / 2);

                    PointF[] mP = { aPointF, bPointF, cPointF };
                    g.FillPolygon(Brushes.Red, mP);
                    g.DrawPolygon(Pens.Black, mP);



                }
            }

            // The tolerance overlay is drawn after the samples, so its lines lie on top of any
            // markers.
            if (tolerance != null)
            {
                // Only the deab limits are read: the L, a and b upper/lower bounds, and the upper
                // colour-difference bound, which sets the circle radius.
                float lHight = tolerance.deab.L.Upper;
                float lLow = tolerance.deab.L.Lower;

                float aHight = tolerance.deab.a.Upper;
                float aLow = tolerance.deab.a.Lower;

                float bHight = tolerance.deab.b.Upper;
                float bLow = tolerance.deab.b.Lower;

                float txt = tolerance.deab.ColorDiff.Upper;

                float wid = xrectWidth / 2;
                float hei = yrectWidth / 2;

                // The tolerance box uses the same scale as the samples. The b limits get the
                // same sign flip as the sample points, so +b* points up.
                float w1 = (aHight / maxV) * wid + PicX + xrectWidth / 2;
                float w2 = (aLow / maxV) * wid + PicX + xrectWidth / 2;
                float h1 = (-bHight / maxV) * hei + PicY + yrectWidth / 2;
                float h2 = (-bLow / maxV) * hei + PicY + yrectWidth / 2;
                // The four red lines close a rectangle spanning a from Low to High horizontally
                // and b from Low to High vertically.
                g.DrawLine(System.Drawing.Pens.Red, w1, h1, w1, h2);
                g.DrawLine(System.Drawing.Pens.Red, w1, h2, w2, h2);
                g.DrawLine(System.Drawing.Pens.Red, w2, h2, w2, h1);
                g.DrawLine(System.Drawing.Pens.Red, w2, h1, w1, h1);
                // interval*5 is half the side, so the radius is half-side·txt/maxV, the same scale
                // as the points. Example: txt 2, maxV 5 and half side 98.18 give a 39.27 px radius
                // circle around the centre.
                g.DrawEllipse(new Pen(Brushes.Green, 2), new RectangleF((float)(center.X - interval * txt / maxV * 5), (float)(center.Y - interval * (txt / maxV) * 5), interval * (txt / maxV) * 10, interval * (txt / maxV) * 10));

                g.DrawLine(new Pen(Brushes.Red, 2), PicX + xrectWidth + xlenth, (float)(center.Y - interval * lHight / maxLV * 5), PicX + xrectWidth + xlenth + Star, (float)(center.Y - interval * lHight / maxLV * 5));
                g.DrawLine(new Pen(Brushes.Red, 2), PicX + xrectWidth + xlenth, (float)(center.Y - interval * lLow / maxLV * 5), PicX + xrectWidth + xlenth + Star, (float)(center.Y - interval * lLow / maxLV * 5));


            }
            #endregion
            return bp;
        }
        /// <summary>
        /// 绘制---SumEX构图
        /// </summary>
        /// <param name="init_width">宽度</param>
        /// <param name="init_hight">高度</param>
        /// <param name="picAb">ab彩色图</param>
        /// <param name="picL">L彩色图</param>
        /// <param name="values">数据值</param>
        /// <returns></returns>
        public static Bitmap Graph_LabCh(int init_width, int init_hight, Bitmap picAb, Bitmap picL, List<(double l_, double a_, double b_)> values)
        {
            int length;
            // A zero or negative size returns null and no bitmap is created, so callers must
            // handle a null result.
            if (init_width <= 0 || init_hight <= 0)
                return null;
            Bitmap bgImage = new Bitmap(init_width, init_hight, System.Drawing.Imaging.PixelFormat.Format32bppRgb);

            //实例化图框
            Graphics g = Graphics.FromImage(bgImage);

            g.Clear(Color.White);


            // A 10 px margin is taken, and the square side is 9/10 of the smaller remaining
            // dimension. Example: 400x300 gives 390x290 and length 261.
            int width_ = init_width - 10;
            int hight_ = init_hight - 10;

            if (width_ > hight_)
            {
                length = hight_ * 9 / 10;
            }
            else
            {
                length = width_ * 9 / 10;
            }

            // The extra 40 px keeps the L bar, placed to the right, inside the canvas. With the
            // example above, startX = (390-261-40)/2 = 44, startY = 14 and size = 26.1.
            int startX = (width_ - length - 40) / 2;
            int startY = (hight_ - length) / 2;
            float size = length / 10f;
            PointF p1Pointa = new PointF(startX, startY + length / 2f); //顶点(左边)
            PointF p2Pointa = new PointF(startX + length, startY + length / 2f);//顶点(右边)
            PointF p3Pointb = new PointF(startX + length / 2f, startY);//顶点(上边)
            PointF p4Pointb = new PointF(startX + length / 2f, startY + length);//顶点(下边)
            PointF centerPoint = new PointF(startX + length / 2f, startY + length / 2f);
            Font f = new Font("宋体", 8f, FontStyle.Bold); ;
            Pen pf_line_a = new Pen(Brushes.Black, 1f);//绘制直线的画笔
            Pen pf_dot_a = new Pen(Brushes.Black, 1f);//绘制虚线的画笔
            pf_dot_a.DashStyle = DashStyle.Custom;
            pf_dot_a.DashPattern = new Single[] { 2, 2 };//设置虚线样式;

            // Nearest-neighbour sampling with half-pixel offset keeps the stretched colour images'
            // pixels sharp-edged instead of blended.
            g.InterpolationMode = InterpolationMode.NearestNeighbor;//插值模式
            g.PixelOffsetMode = PixelOffsetMode.Half;//两种PixelOffsetMode()

            // picAb fills the central eight tenths of the square. Its edges sit 4·size from the
            // centre, the same distance that a or b = 128 maps to below.
            RectangleF rect = new RectangleF(startX + size, startY + size, size * 8, size * 8);
            g.DrawImage(picAb, rect);


            g.DrawLine(pf_line_a, p1Pointa, p2Pointa);//绘制横向直线
            g.DrawLine(pf_line_a, p3Pointb, p4Pointb);//绘制纵向直线
            //绘制4条虚线,4条实线
            int start = 4;
            // i = 0 draws a solid circle of diameter 8·size, and i = 1..3 draw dashed circles of
            // 6, 4 and 2·size, all concentric. In the point mapping below, their radii stand for
            // 128, 96, 64 and 32.
            for (int i = 0; i < start; i++)
            {
                Pen penA = pf_dot_a;
                if (i == 0)
                    penA = pf_line_a;

                g.DrawEllipse(penA, startX + size + i * size, startY + size + i * size,
                    size * (8 - 2 * i), size * (8 - 2 * i));//绘制虚线椭圆
            }

            #region 绘制文字
            // Axis-end labels: "-a"/"+a" above the ends of the horizontal line with numbers below
            // them, and "-b"/"+b" left of the ends of the vertical line with numbers to the right.
            string str = "-a";
            SizeF zoomSize = g.MeasureString(str, f);
            g.DrawString(str, f, System.Drawing.Brushes.Black, startX, startY + length / 2f - zoomSize.Height);

            str = "+a";
            zoomSize = g.MeasureString(str, f);
            g.DrawString(str, f, System.Drawing.Brushes.Black, startX + length - zoomSize.Width, startY + length / 2f - zoomSize.Height);

            str = "-128.00";
            zoomSize = g.MeasureString(str, f);
            g.DrawString(str, f, System.Drawing.Brushes.Black, startX - zoomSize.Width / 2f, startY + length / 2f + zoomSize.Height);

            str = "127.00";
            zoomSize = g.MeasureString(str, f);
            g.DrawString(str, f, System.Drawing.Brushes.Black, startX + length - zoomSize.Width / 2, startY + length / 2f + zoomSize.Height);

            str = "-b";
            zoomSize = g.MeasureString(str, f);
            g.DrawString(str, f, Brushes.Black, startX - zoomSize.Width + length / 2f, startY + length - zoomSize.Height);

            str = "+b";
            zoomSize = g.MeasureString(str, f);
            g.DrawString(str, f, System.Drawing.Brushes.Black, startX - zoomSize.Width + length / 2f, startY);

            str = "-128.00";
            zoomSize = g.MeasureString(str, f);
            g.DrawString(str, f, Brushes.Black, startX + length / 2f, startY + length - zoomSize.Height);

            str = "127.00";
            zoomSize = g.MeasureString(str, f);
            g.DrawString(str, f, System.Drawing.Brushes.Black, startX + length / 2f, startY);
            #endregion

            //绘制L矩形图

            int rectWidth = 16;//条图宽度
            // The L bar is 16 px wide and starts 26 px right of the square.
            int interval = 26;//条图距离ab图距离
            // The L bar's height is eight tenths, matching the span used for the points.
            rect = new RectangleF(startX + length + interval, startY + size, rectWidth, size * 8);
            // picL is stretched into the bar, from size to 9·size below startY.
            g.DrawImage(picL, rect);

            SolidBrush brushColor = new SolidBrush(Color.Green);
            str = "L=0";
            // The text marks L = 0 at the square's bottom edge and L = 100 at its top edge.
            g.DrawString(str, f, Brushes.Black, startX + length + interval, startY + length);
            str = "L=100";
            g.DrawString(str, f, Brushes.Black, startX + length + interval, startY);

            //绘制点
            values?.ForEach(v =>
            {
                float l = (float)v.l_;
                float a = (float)v.a_;
                float b = (float)v.b_;
                // A sample whose three values are all zero is skipped, so all-zero rows leave no
                // mark.
                if (a == 0 && b == 0 && l == 0)
                    return;

                Pen pf_d = new Pen(Brushes.Green, 1f);

                // a and b are scaled so that 128 reaches 4·size from the centre. b is subtracted
                // because screen y grows downward. Example: size 26.1 puts a = 64 at 52.2 px right
                // and b = -32 at 26.1 px below the centre.
                float valueMaxAB = 128;
                float UnitLength = 4 * size;
                float x = centerPoint.X + (a / valueMaxAB) * UnitLength;
                float y = centerPoint.Y - (b / valueMaxAB) * UnitLength;
                float crossSize = 3f;//十字图的大小

                // Each point is an X-shaped mark of two 6 px diagonals in green.
                g.DrawLine(pf_d, x - crossSize, y - crossSize, x + crossSize, y + crossSize);//绘制左边
                g.DrawLine(pf_d, x - crossSize, y + crossSize, x + crossSize, y - crossSize);//绘制左边


                // The L mark sits at the bar's horizontal centre. y starts at startY + 9·size (the
                // bar bottom) and rises by l/100·8·size. Example: l = 50 gives startY + 5·size,
                // the middle of the bar.
                float valueMaxL = 100;
                float UnitLength2 = 8 * size;
                x = startX + length + interval + rectWidth / 2f;
                y = startY + size + size + size + size + size + size + size + size + size - l / valueMaxL * UnitLength2;
                g.DrawLine(pf_d, x - crossSize, y - crossSize, x + crossSize, y + crossSize);//绘制左边
                g.DrawLine(pf_d, x - crossSize, y + crossSize, x + crossSize, y - crossSize);//绘制左边


            });

            return bgImage;
        }
        #endregion

        #region 绘制光源
      

        /// <summary>
        /// Builds the chromaticity diagram. A grid is drawn first. Boundary pixels are marked from
        /// a straight line and from wavelength rows of the table, and gaps are joined. Each row is
        /// then scanned for its outermost marks, every pixel between them is filled with a colour
        /// computed from its x,y, and the result is composited onto a white canvas with axis
        /// labels.
        /// </summary>
        public static Bitmap ShowPicture_XY(int Width, int Height)
        {
            Bitmap newbmp;
            Graphics graphics;


            #region 初始化绘图板

            //绘图主界面                   
            newbmp = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);

            graphics = Graphics.FromImage(newbmp);
            graphics.FillRectangle(Brushes.White, 0, 0, Width, Height);
            #endregion

            #region 初始化绘图图像

            // The diagram side is the smaller dimension rounded down to a multiple of 10, so one
            // tenth (space) is a whole pixel count. Example: 415x380 gives 380, space 38, x_start
            // 17 and y_start 0.
            int xyPicSize = Math.Min(Width, Height);
            xyPicSize -= xyPicSize % 10;
            //计算绘图区域
            int x_start = (Width - xyPicSize) / 2;
            int y_start = (Height - xyPicSize) / 2;
            int space = xyPicSize / 10;

            Bitmap xyBitmap = new Bitmap(xyPicSize, xyPicSize, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            Graphics xyGraphics = Graphics.FromImage(xyBitmap);
            xyGraphics.FillRectangle(Brushes.White, 0, 0, xyPicSize, xyPicSize); //绘制白色底色

            Pen fencepen = new Pen(Color.FromArgb(200, 200, 200));
            // 45 light lines every space/5 and then 10 darker lines every space form the grid. It
            // covers 0 to 9·space from the left and from the bottom, that is x and y up to 0.9.
            for (int i = 0; i < 45; i++) //绘制坐标图背景分隔线(小方格)
            {
                xyGraphics.DrawLine(fencepen, 0, xyPicSize - i * space / 5, space * 9, xyPicSize - i * space / 5);
            }
            for (int i = 0; i < 45; i++)
            {
                xyGraphics.DrawLine(fencepen, i * space / 5, xyPicSize - space * 9, i * space / 5, xyPicSize);
            }

            fencepen = new Pen(Color.FromArgb(160, 160, 160));
            for (int i = 0; i < 10; i++) //绘制坐标图背景分隔线(大方格)
            {
                xyGraphics.DrawLine(fencepen, 0, xyPicSize - i * space, space * 9, xyPicSize - i * space);
            }
            for (int i = 0; i < 10; i++)
            {
                xyGraphics.DrawLine(fencepen, i * space, xyPicSize - space * 9, i * space, xyPicSize);
            }

            // One entry per pixel row. Index 0 holds the leftmost and index 1 the rightmost
            // boundary x found in that row. The row index is y·side, counted up from the bottom.
            int[][] playarea = new int[xyPicSize][];//当需要绘图时,当前坐标图在playarea行列中出现另外两个颜色不同的点

            for (int i = 0; i < xyPicSize; i++)
            {
                playarea[i] = new int[2];
            }
            #endregion

            #region 计算绘图区域
            float xTX = 0, yTX = 0, xTZ = 0, yTZ = 0, yyy = 0;
            int xp, yp;

            Rectangle area = new Rectangle(0, 0, xyPicSize, xyPicSize);
            // The pixels are copied into rgbValues now, while the image holds only the background
            // and grid. Writing this buffer back at the end replaces the boundary marks and
            // joining lines drawn in between, so they serve only for the row scan.
            BitmapData bmpdata = xyBitmap.LockBits(area, System.Drawing.Imaging.ImageLockMode.ReadWrite, xyBitmap.PixelFormat); //颜色填充
            IntPtr ptr = bmpdata.Scan0;
            int bit = xyBitmap.Width;
            int high = xyBitmap.Height;
            int bytebomp = bmpdata.Stride * high;//填充图像的总字节数
            byte[] rgbValues = new byte[bytebomp];
            Marshal.Copy(ptr, rgbValues, 0, bytebomp);
            xyBitmap.UnlockBits(bmpdata);

            // Colour (1,1,1) is the marker colour. The row scan below looks for exactly this
            // value, which the grey grid lines do not have.
            Pen pen_white = new Pen(Color.FromArgb(1, 1, 1));

            for (int i = 0; i < xyPicSize; i++) //保存x最值初始值
            {
                // Starting each row at 65535/0 means the first real boundary x always replaces the
                // minimum and the maximum. A row never reached keeps these values, and the gap
                // passes below test for that.
                playarea[i][0] = ushort.MaxValue;
                playarea[i][1] = 0;
            }

            //----------------颜色填充----------
            for (int i = (int)(xyPicSize * 0.0053); i < (int)(space * 2.68); i++)
            {
                // Along this straight edge x is linear in y, x = (y + 0.0759018)/0.46442969.
                // Example: side 380 and row 38 (y = 0.1) give x ≈ 0.3788, pixel 143. The value is
                // stored as the row's right bound and marked in the bitmap.
                yTX = (((float)i / (float)xyPicSize + 0.0759018f) / 0.46442969f);
                playarea[i][1] = (int)(yTX * xyPicSize);
                xyBitmap.SetPixel(playarea[i][1], xyPicSize - i, Color.FromArgb(1, 1, 1));
            }
            // Wavelengths 360–729 select table rows 0–369. Each gives an x,y that widens its row's
            // bounds and is marked. Neighbouring wavelengths can land several rows apart, which
            // leaves rows with no bound.
            for (int i = 360; i < 730; i++)
            {
                xyChromaticityCoordinates(i, ref xTZ, ref yTZ);
                xp = (int)(xTZ * xyPicSize);
                yp = (int)(yTZ * xyPicSize);

                if (playarea[yp][0] > xp)
                {
                    playarea[yp][0] = xp;
                }
                if (playarea[yp][1] < xp)
                {
                    playarea[yp][1] = xp;
                }

                xyBitmap.SetPixel(xp, xyPicSize - yp, Color.FromArgb(1, 1, 1));
            }
            // Left-edge gap filling. A row whose minimum is still beyond the threshold (2·space in
            // low rows, space higher up) has no boundary. i is advanced to the next filled row,
            // and a marker line is drawn from the previous row's point to it, so every row in
            // between gets marked pixels.
            for (int i = (int)(xyPicSize * 0.0053); i < (int)(xyPicSize * 0.835); i++)
            {
                if (i < 2 * space)
                {
                    if (playarea[i][0] > 2 * space)
                    {
                        int tempx1 = playarea[i - 1][0];
                        int tempy1 = xyPicSize - (i - 1);
                        while (playarea[i][0] > 2 * space)
                            i++;
                        xyGraphics.DrawLine(pen_white, tempx1, tempy1, playarea[i][0], xyPicSize - i);
                    }
                }
                else
                {
                    if (playarea[i][0] > space)
                    {
                        int tempx1 = playarea[i - 1][0];
                        int tempy1 = xyPicSize - (i - 1);
                        // In the upper rows the search also stops at 0.835 of the side, and no
                        // line is drawn if the limit is reached without finding a filled row.
                        while (playarea[i][0] > space && i < xyPicSize * 0.835)
                            i++;
                        if (!(i >= xyPicSize * 0.835))
                        {
                            xyGraphics.DrawLine(pen_white, tempx1, tempy1, playarea[i][0], xyPicSize - i);
                        }
                    }
                }
            }
            // Right-edge gap filling works the same way. A maximum still below space (below half a
            // space above 8·space) counts as empty, and the gap is bridged with a marker line to
            // the next filled row.
            for (int i = (int)(xyPicSize * 0.0053); i < (int)(xyPicSize * 0.835); i++)
            {
                if (i < 8 * space)
                {
                    if (playarea[i][1] < space)
                    {
                        int tempx1 = playarea[i - 1][1];
                        int tempy1 = xyPicSize - (i - 1);
                        while (playarea[i][1] < space) i++;
                        xyGraphics.DrawLine(pen_white, tempx1, tempy1, playarea[i][1], xyPicSize - i);
                    }
                }
                else
                {
                    if (playarea[i][1] < 0.5 * space)
                    {
                        int tempx1 = playarea[i - 1][1];
                        int tempy1 = xyPicSize - (i - 1);
                        while ((playarea[i][1] < 0.5 * space) && (i < xyPicSize * 0.835)) i++;
                        if (!(i >= xyPicSize * 0.835))
                        {
                            xyGraphics.DrawLine(pen_white, tempx1, tempy1, playarea[i][1], xyPicSize - i);
                        }
                    }
                }
            }

            // The bounds are recomputed from the bitmap itself: the first marker pixel from the
            // left (up to 0.84 of the side) and the first from 0.84 leftwards. This way the
            // joining lines count too, and every row gets continuous edges.
            for (int k = (int)(xyPicSize * 0.0053); k < (int)(xyPicSize * 0.835); k++) //y的范围
            {
                for (int j = 0; j < xyPicSize * 0.84; j++)
                {
                    if (xyBitmap.GetPixel(j, xyPicSize - k) == Color.FromArgb(1, 1, 1))
                    {
                        playarea[k][0] = j;
                        break;
                    }
                }
                for (int j = (int)(xyPicSize * 0.84); j > 0; j--)
                {
                    if (xyBitmap.GetPixel(j, xyPicSize - k) == Color.FromArgb(1, 1, 1))
                    {
                        playarea[k][1] = j;
                        break;
                    }
                }
            }
            #endregion

            #region 设置绘图区域颜色
            // seek is the exclusive upper row limit for filling. 0.835 of the side is below the
            // bitmap height, and the check caps it at the side length.
            int seek = (int)(xyPicSize * 0.835);
            if (seek > xyPicSize)
            {
                seek = xyPicSize;
            }
            for (int k = (int)(xyPicSize * 0.0053); k < seek; k++)
            {
                // Every pixel between the row's bounds, inclusive, is coloured from its own x =
                // j/side and y = k/side.
                for (int j = playarea[k][0]; j <= playarea[k][1]; j++)  //x取值范围
                {
                    float xCoor = (float)j / xyPicSize; //x坐标
                    yTX = (float)k / xyPicSize; //y坐标
                    // xTX, yTZ and xTZ are reused here to receive R, G and B. Each is then clamped
                    // to 0..1.
                    xytoRGB(xCoor, yTX, ref xTX, ref yTZ, ref xTZ); //像素点颜色转换
                    if (xTX > 1) { xTX = 1; }
                    else if (xTX < 0) { xTX = 0; }
                    if (yTZ > 1) { yTZ = 1; }
                    else if (yTZ < 0) { yTZ = 0; }
                    if (xTZ > 1) { xTZ = 1; }
                    else if (xTZ < 0) { xTZ = 0; }
                    // Each channel is divided by the largest of the three, so the brightest
                    // channel becomes 255. Example: R 0.5, G 0.25, B 0 gives 255, 127, 0.
                    yyy = xTX; //计算缩放比例

                    if (yTZ > yyy) { yyy = yTZ; }
                    if (xTZ > yyy) { yyy = xTZ; }
                    char a1 = (char)(ushort)(xTX * 255 / yyy);
                    char a2 = (char)(ushort)(yTZ * 255 / yyy);
                    char a3 = (char)(ushort)(xTZ * 255 / yyy);
                    // Each pixel takes four bytes in B, G, R, X order. The row is side − k so that
                    // larger y is drawn higher. Indexing by side·4 per row matches the stride of a
                    // 32-bit image of this width.
                    rgbValues[(j + (xyPicSize - k) * xyPicSize) * 4] = (byte)a3;
                    rgbValues[(j + (xyPicSize - k) * xyPicSize) * 4 + 1] = (byte)a2;
                    rgbValues[(j + (xyPicSize - k) * xyPicSize) * 4 + 2] = (byte)a1;
                    rgbValues[(j + (xyPicSize - k) * xyPicSize) * 4 + 3] = 0;
                }
            }
            // The image is locked again and the whole buffer is written back, overwriting the
            // marker pixels and lines with the grid plus the filled colours.
            bmpdata = xyBitmap.LockBits(area, System.Drawing.Imaging.ImageLockMode.ReadWrite, xyBitmap.PixelFormat); //颜色填充
            ptr = bmpdata.Scan0;
            bit = xyBitmap.Width;
            high = xyBitmap.Height;
            bytebomp = bmpdata.Stride * high;//填充图像的总字节数
            Marshal.Copy(rgbValues, 0, ptr, bytebomp);
            xyBitmap.UnlockBits(bmpdata);
            #endregion

            #region 在画布上绘制坐标点
            // The diagram is shifted half a tenth right and up from the centred position, leaving
            // room for labels at the left and bottom. Example: x_start 17 and space 38 give px 36.
            int px = x_start + space / 2;
            int py = y_start - space / 2;

            graphics.DrawImage(xyBitmap, px, py, xyPicSize, xyPicSize);


            pen_white = new Pen(Color.FromArgb(1, 1, 1));
            Font font = new Font("宋体", 13, FontStyle.Bold);
            graphics.DrawString("0", font, Brushes.Black, px - 20, py + xyPicSize);

            string[] str = new string[] { "0.0", "0.1", "0.2", "0.3", "0.4", "0.5", "0.6", "0.7", "0.8", "0.9", "1.0" };
            // Only entries 1–8 (0.1–0.8) are drawn on each axis, one at each major grid line. The
            // origin gets its own "0", and the axis letters go at 0.9 on x and near the top on y.
            for (int i = 1; i < 9; i++)
            {
                graphics.DrawString(str[i], font, Brushes.Black, px + space * i - 14, py + xyPicSize);
            }

            for (int i = 1; i < 9; i++)
            {
                graphics.DrawString(str[i], font, Brushes.Black, px - 35, py + xyPicSize - space * i - 7);
            }

            graphics.DrawString("x", font, Brushes.Black, px + 9 * space, py + xyPicSize);

            graphics.DrawString("y", font, Brushes.Black, px - 15, py + space);

            // The x axis is drawn along the bottom and the y axis along the left edge, both in the
            // marker colour and ending at 0.9 in length.
            graphics.DrawLine(pen_white, px, py + xyPicSize, px + 9 * space, py + xyPicSize);
            graphics.DrawLine(pen_white, px, py + space, px, py + xyPicSize);

            #endregion
            // Only the two Graphics objects are released here. The returned bitmap belongs to the
            // caller.
            xyGraphics.Dispose();
            graphics.Dispose();
            return newbmp;
        }

        /// <summary>
        /// Draws only the crosses, onto the caller's Graphics, and returns nothing. With the same
        /// width and height, and a smaller side that is a multiple of 10, the layout matches
        /// ShowPicture_XY's diagram. Example: 415x380 gives startX 36 and a bottom at 361 in both.
        /// </summary>
        public static void Graph_xy(int Width, int Height, Graphics g, List<(double x_, double y_)> xyList)
        {
            // If either side is too small, both are reset to 360x250 for the geometry. The
            // caller's surface itself is left as it is.
            if (Width < 360 || Height < 250)
            {
                Width = 360;
                Height = 250;
            }

            int length;

            if (Width > Height)
            {
                length = Height;
            }
            else
            {
                length = Width;
            }

            int interval = length / 10;
            int startX = (Width - length) / 2 + interval / 2;
            int startY = (Height - length) / 2 + interval / 2;
            // After removing one tenth, length stands for 0.9 on both axes, so a coordinate maps
            // to coord/0.9·length. Example: length 342 and startX 36 put x = 0.3 at 150.
            length -= interval;



            xyList?.ForEach(xy =>
            {
                // Math.Abs mirrors negative coordinates to positive ones, so every point lands in
                // the plotted quadrant. y is subtracted from the bottom edge because screen y
                // grows downward.
                float real_x = (length) * (Math.Abs((float)xy.x_) / 0.9f) + startX;
                float real_y = startY + length - (length) * (Math.Abs((float)xy.y_) / 0.9f);
                float wight = 4;
                g.DrawLine(new Pen(Brushes.Black, 2), real_x - wight, real_y - wight, real_x + wight, real_y + wight);
                g.DrawLine(new Pen(Brushes.Black, 2), real_x - wight, real_y + wight, real_x + wight, real_y - wight);

            });
        }

        /// <summary>
        /// Marks crosses on a copy of bgImage, then fits the copy into a new width×height ARGB
        /// bitmap on white. bgImage itself is not changed.
        /// </summary>
        public static Bitmap Graph_xy(int width, int height, Bitmap bgImage, List<(double x_, double y_)> xyList)
        {

            int length;

            // The geometry comes from bgImage's size, not from width/height. A background below
            // 360x250 is laid out as if it were 360x250, while the copy keeps its real size.
            int Width = bgImage.Width;
            int Height = bgImage.Height;

            if (Width < 360 || Height < 250)
            {
                Width = 360;
                Height = 250;
            }

            if (Width > Height)
            {
                length = Height;
            }
            else
            {
                length = Width;
            }





            // The crosses are drawn on a clone, so the background can be reused for later calls.
            Bitmap result = (Bitmap)bgImage.Clone();
            Graphics g = Graphics.FromImage(result);
            int interval = length / 10;
            int startX = (Width - length) / 2 + interval / 2;
            int startY = (Height - length) / 2 + interval / 2;
            length -= interval;




            xyList?.ForEach(xy =>
            {
                float real_x = (length) * (Math.Abs((float)xy.x_) / 0.9f) + startX;
                float real_y = startY + length - (length) * (Math.Abs((float)xy.y_) / 0.9f);
                float wight = 4;
                g.DrawLine(new Pen(Brushes.Black, 2), real_x - wight, real_y - wight, real_x + wight, real_y + wight);
                g.DrawLine(new Pen(Brushes.Black, 2), real_x - wight, real_y + wight, real_x + wight, real_y - wight);

            });

            Bitmap bmp = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics g1 = Graphics.FromImage(bmp);
            g1.Clear(Color.White);

            // The two width/height ratios decide how the marked copy is placed in the output.
            float scaleA = (float)width / (float)height;//背景图和传入图片的长宽比
            float scaleB = (float)Width / (float)Height;//背景图和传入图片的长宽比


            // For a relatively wider output, the copy keeps its own width, is centred horizontally
            // and is stretched to the full height. Example: output 600x300 and copy 415x380 put it
            // at x 92, 415 px wide and 300 high. Otherwise it spans the full width at its own
            // height, centred vertically.
            if (scaleA > scaleB) //背景图宽比传入图片
            {
                g1.DrawImage(result, new Rectangle((width - result.Width) / 2, 0, result.Width, height), new Rectangle(0, 0, result.Width, result.Height), GraphicsUnit.Pixel);
                return bmp;
            }

            g1.DrawImage(result, new Rectangle(0, (height - result.Height) / 2, width, result.Height), new Rectangle(0, 0, result.Width, result.Height), GraphicsUnit.Pixel);


            return bmp;

        }

        #endregion

        #region 光源计算函数
        /// <summary>
        /// A table of three values per row, indexed by wavelength minus 360 in
        /// xyChromaticityCoordinates. ShowPicture_XY reads rows 0–369.
        /// </summary>
        private static double[,] ColorMatch1931 = new double[,] {
        { 0.0001299, 3.917e-06, 0.0006061 },
        { 0.000145847, 4.393581e-06, 0.0006808792 },
        { 0.0001638021, 4.929604e-06, 0.0007651456 },
        { 0.0001840037, 5.532136e-06, 0.0008600124 },
        { 0.0002066902, 6.208245e-06, 0.0009665928 },
        { 0.0002321, 6.965e-06, 0.001086 },
        { 0.000260728, 7.813219e-06, 0.001220586 },
        { 0.000293075, 8.767336e-06, 0.001372729 },
        { 0.000329388, 9.839844e-06, 0.001543579 },
        { 0.000369914, 1.104323e-05, 0.001734286 },
        { 0.0004149, 1.239e-05, 0.001946 },
        { 0.0004641587, 1.388641e-05, 0.002177777 },
        { 0.000518986, 1.555728e-05, 0.002435809 },
        { 0.000581854, 1.744296e-05, 0.002731953 },
        { 0.0006552347, 1.958375e-05, 0.003078064 },
        { 0.0007416, 2.202e-05, 0.003486 },
        { 0.0008450296, 2.483965e-05, 0.003975227 },
        { 0.0009645268, 2.804126e-05, 0.00454088 },
        { 0.001094949, 3.153104e-05, 0.00515832 },
        { 0.001231154, 3.521521e-05, 0.005802907 },
        { 0.001368, 3.9e-05, 0.006450001 },
        { 0.00150205, 4.28264e-05, 0.007083216 },
        { 0.001642328, 4.69146e-05, 0.007745488 },
        { 0.001802382, 5.15896e-05, 0.008501152 },
        { 0.001995757, 5.71764e-05, 0.009414544 },
        { 0.002236, 6.4e-05, 0.01054999 },
        { 0.002535385, 7.234421e-05, 0.0119658 },
        { 0.002892603, 8.221224e-05, 0.01365587 },
        { 0.003300829, 9.350816e-05, 0.01558805 },
        { 0.003753236, 0.0001061361, 0.01773015 },
        { 0.004243, 0.00012, 0.02005001 },
        { 0.004762389, 0.000134984, 0.02251136 },
        { 0.005330048, 0.000151492, 0.02520288 },
        { 0.005978712, 0.000170208, 0.02827972 },
        { 0.006741117, 0.000191816, 0.03189704 },
        { 0.00765, 0.000217, 0.03621 },
        { 0.008751373, 0.0002469067, 0.04143771 },
        { 0.01002888, 0.00028124, 0.04750372 },
        { 0.0114217, 0.00031852, 0.05411988 },
        { 0.01286901, 0.0003572667, 0.06099803 },
        { 0.01431, 0.000396, 0.06785001 },
        { 0.01570443, 0.0004337147, 0.07448632 },
        { 0.01714744, 0.000473024, 0.08136156 },
        { 0.01878122, 0.000517876, 0.08915364 },
        { 0.02074801, 0.0005722187, 0.09854048 },
        { 0.02319, 0.00064, 0.1102 },
        { 0.02620736, 0.00072456, 0.1246133 },
        { 0.02978248, 0.0008255, 0.1417017 },
        { 0.03388092, 0.00094116, 0.1613035 },
        { 0.03846824, 0.00106988, 0.1832568 },
        { 0.04351, 0.00121, 0.2074 },
        { 0.0489956, 0.001362091, 0.2336921 },
        { 0.0550226, 0.001530752, 0.2626114 },
        { 0.0617188, 0.001720368, 0.2947746 },
        { 0.069212, 0.001935323, 0.3307985 },
        { 0.07763, 0.00218, 0.3713 },
        { 0.08695811, 0.0024548, 0.4162091 },
        { 0.09717672, 0.002764, 0.4654642 },
        { 0.1084063, 0.0031178, 0.5196948 },
        { 0.1207672, 0.0035264, 0.5795303 },
        { 0.13438, 0.004, 0.6456 },
        { 0.1493582, 0.00454624, 0.7184838 },
        { 0.1653957, 0.00515932, 0.7967133 },
        { 0.1819831, 0.00582928, 0.8778459 },
        { 0.198611, 0.00654616, 0.959439 },
        { 0.21477, 0.0073, 1.0390501 },
        { 0.2301868, 0.008086507, 1.1153673 },
        { 0.2448797, 0.00890872, 1.1884971 },
        { 0.2587773, 0.00976768, 1.2581233 },
        { 0.2718079, 0.01066443, 1.3239296 },
        { 0.2839, 0.0116, 1.3856 },
        { 0.2949438, 0.01257317, 1.4426352 },
        { 0.3048965, 0.01358272, 1.4948035 },
        { 0.3137873, 0.01462968, 1.5421903 },
        { 0.3216454, 0.01571509, 1.5848807 },
        { 0.3285, 0.01684, 1.62296 },
        { 0.3343513, 0.01800736, 1.6564048 },
        { 0.3392101, 0.01921448, 1.6852959 },
        { 0.3431213, 0.02045392, 1.7098745 },
        { 0.3461296, 0.02171824, 1.7303821 },
        { 0.34828, 0.023, 1.74706 },
        { 0.3495999, 0.02429461, 1.7600446 },
        { 0.3501474, 0.02561024, 1.7696233 },
        { 0.350013, 0.02695857, 1.7762637 },
        { 0.349287, 0.02835125, 1.7804334 },
        { 0.34806, 0.0298, 1.7826 },
        { 0.3463733, 0.03131083, 1.7829682 },
        { 0.3442624, 0.03288368, 1.7816998 },
        { 0.3418088, 0.03452112, 1.7791982 },
        { 0.3390941, 0.03622571, 1.7758671 },
        { 0.3362, 0.038, 1.77211 },
        { 0.3331977, 0.03984667, 1.7682589 },
        { 0.3300411, 0.041768, 1.764039 },
        { 0.3266357, 0.043766, 1.7589438 },
        { 0.3228868, 0.04584267, 1.7524663 },
        { 0.3187, 0.048, 1.7441 },
        { 0.3140251, 0.05024368, 1.7335595 },
        { 0.308884, 0.05257304, 1.7208581 },
        { 0.3032904, 0.05498056, 1.7059369 },
        { 0.2972579, 0.05745872, 1.6887372 },
        { 0.2908, 0.06, 1.6692 },
        { 0.2839701, 0.06260197, 1.6475287 },
        { 0.2767214, 0.06527752, 1.6234127 },
        { 0.2689178, 0.06804208, 1.5960223 },
        { 0.2604227, 0.07091109, 1.564528 },
        { 0.2511, 0.0739, 1.5281 },
        { 0.2408475, 0.077016, 1.4861114 },
        { 0.2298512, 0.0802664, 1.4395215 },
        { 0.2184072, 0.0836668, 1.3898799 },
        { 0.2068115, 0.0872328, 1.3387362 },
        { 0.19536, 0.09098, 1.28764 },
        { 0.1842136, 0.09491755, 1.2374223 },
        { 0.1733273, 0.09904584, 1.1878243 },
        { 0.1626881, 0.1033674, 1.1387611 },
        { 0.1522833, 0.1078846, 1.090148 },
        { 0.1421, 0.1126, 1.0419 },
        { 0.1321786, 0.117532, 0.9941976 },
        { 0.1225696, 0.1226744, 0.9473473 },
        { 0.1132752, 0.1279928, 0.9014531 },
        { 0.1042979, 0.1334528, 0.8566193 },
        { 0.09564, 0.13902, 0.8129501 },
        { 0.08729955, 0.1446764, 0.7705173 },
        { 0.07930804, 0.1504693, 0.7294448 },
        { 0.07171776, 0.1564619, 0.6899136 },
        { 0.06458099, 0.1627177, 0.6521049 },
        { 0.05795001, 0.1693, 0.6162 },
        { 0.05186211, 0.1762431, 0.5823286 },
        { 0.04628152, 0.1835581, 0.5504162 },
        { 0.04115088, 0.1912735, 0.5203376 },
        { 0.03641283, 0.199418, 0.4919673 },
        { 0.03201, 0.20802, 0.46518 },
        { 0.0279172, 0.2171199, 0.4399246 },
        { 0.0241444, 0.2267345, 0.4161836 },
        { 0.020687, 0.2368571, 0.3938822 },
        { 0.0175404, 0.2474812, 0.3729459 },
        { 0.0147, 0.2586, 0.3533 },
        { 0.01216179, 0.2701849, 0.3348578 },
        { 0.00991996, 0.2822939, 0.3175521 },
        { 0.00796724, 0.2950505, 0.3013375 },
        { 0.006296346, 0.308578, 0.2861686 },
        { 0.0049, 0.323, 0.272 },
        { 0.003777173, 0.3384021, 0.2588171 },
        { 0.00294532, 0.3546858, 0.2464838 },
        { 0.00242488, 0.3716986, 0.2347718 },
        { 0.002236293, 0.3892875, 0.2234533 },
        { 0.0024, 0.4073, 0.2123 },
        { 0.00292552, 0.4256299, 0.2011692 },
        { 0.00383656, 0.4443096, 0.1901196 },
        { 0.00517484, 0.4633944, 0.1792254 },
        { 0.00698208, 0.4829395, 0.1685608 },
        { 0.0093, 0.503, 0.1582 },
        { 0.01214949, 0.5235693, 0.1481383 },
        { 0.01553588, 0.544512, 0.1383758 },
        { 0.01947752, 0.56569, 0.1289942 },
        { 0.02399277, 0.5869653, 0.1200751 },
        { 0.0291, 0.6082, 0.1117 },
        { 0.03481485, 0.6293456, 0.1039048 },
        { 0.04112016, 0.6503068, 0.09666748 },
        { 0.04798504, 0.6708752, 0.08998272 },
        { 0.05537861, 0.6908424, 0.08384531 },
        { 0.06327, 0.71, 0.07824999 },
        { 0.07163501, 0.7281852, 0.07320899 },
        { 0.08046224, 0.7454636, 0.06867816 },
        { 0.08973996, 0.7619694, 0.06456784 },
        { 0.09945645, 0.7778368, 0.06078835 },
        { 0.1096, 0.7932, 0.05725001 },
        { 0.1201674, 0.8081104, 0.05390435 },
        { 0.1311145, 0.8224962, 0.05074664 },
        { 0.1423679, 0.8363068, 0.04775276 },
        { 0.1538542, 0.8494916, 0.04489859 },
        { 0.1655, 0.862, 0.04216 },
        { 0.1772571, 0.8738108, 0.03950728 },
        { 0.18914, 0.8849624, 0.03693564 },
        { 0.2011694, 0.8954936, 0.03445836 },
        { 0.2133658, 0.9054432, 0.03208872 },
        { 0.2257499, 0.9148501, 0.02984 },
        { 0.2383209, 0.9237348, 0.02771181 },
        { 0.2510668, 0.9320924, 0.02569444 },
        { 0.2639922, 0.9399226, 0.02378716 },
        { 0.2771017, 0.9472252, 0.02198925 },
        { 0.2904, 0.954, 0.0203 },
        { 0.3038912, 0.9602561, 0.01871805 },
        { 0.3175726, 0.9660074, 0.01724036 },
        { 0.3314384, 0.9712606, 0.01586364 },
        { 0.3454828, 0.9760225, 0.01458461 },
        { 0.3597, 0.9803, 0.0134 },
        { 0.3740839, 0.9840924, 0.01230723 },
        { 0.3886396, 0.9874182, 0.01130188 },
        { 0.4033784, 0.9903128, 0.01037792 },
        { 0.4183115, 0.9928116, 0.009529306 },
        { 0.4334499, 0.9949501, 0.008749999 },
        { 0.4487953, 0.9967108, 0.0080352 },
        { 0.464336, 0.9980983, 0.0073816 },
        { 0.480064, 0.999112, 0.0067854 },
        { 0.4959713, 0.9997482, 0.0062428 },
        { 0.5120501, 1.0, 0.005749999 },
        { 0.5282959, 0.9998567, 0.0053036 },
        { 0.5446916, 0.9993046, 0.0048998 },
        { 0.5612094, 0.9983255, 0.0045342 },
        { 0.5778215, 0.9968987, 0.0042024 },
        { 0.5945, 0.995, 0.0039 },
        { 0.6112209, 0.9926005, 0.0036232 },
        { 0.6279758, 0.9897426, 0.0033706 },
        { 0.6447602, 0.9864444, 0.0031414 },
        { 0.6615697, 0.9827241, 0.0029348 },
        { 0.6784, 0.9786, 0.002749999 },
        { 0.6952392, 0.9740837, 0.0025852 },
        { 0.7120586, 0.9691712, 0.0024386 },
        { 0.7288284, 0.9638568, 0.0023094 },
        { 0.7455188, 0.9581349, 0.0021968 },
        { 0.7621, 0.952, 0.0021 },
        { 0.7785432, 0.9454504, 0.002017733 },
        { 0.7948256, 0.9384992, 0.0019482 },
        { 0.8109264, 0.9311628, 0.0018898 },
        { 0.8268248, 0.9234576, 0.001840933 },
        { 0.8425, 0.9154, 0.0018 },
        { 0.8579325, 0.9070064, 0.001766267 },
        { 0.8730816, 0.8982772, 0.0017378 },
        { 0.8878944, 0.8892048, 0.0017112 },
        { 0.9023181, 0.8797816, 0.001683067 },
        { 0.9163, 0.87, 0.001650001 },
        { 0.9297995, 0.8598613, 0.001610133 },
        { 0.9427984, 0.849392, 0.0015644 },
        { 0.9552776, 0.838622, 0.0015136 },
        { 0.9672179, 0.8275813, 0.001458533 },
        { 0.9786, 0.8163, 0.0014 },
        { 0.9893856, 0.8047947, 0.001336667 },
        { 0.9995488, 0.793082, 0.00127 },
        { 1.0090892, 0.781192, 0.001205 },
        { 1.0180064, 0.7691547, 0.001146667 },
        { 1.0263, 0.757, 0.0011 },
        { 1.0339827, 0.7447541, 0.0010688 },
        { 1.040986, 0.7324224, 0.0010494 },
        { 1.047188, 0.7200036, 0.0010356 },
        { 1.0524667, 0.7074965, 0.0010212 },
        { 1.0567, 0.6949, 0.001 },
        { 1.0597944, 0.6822192, 0.00096864 },
        { 1.0617992, 0.6694716, 0.00092992 },
        { 1.0628068, 0.6566744, 0.00088688 },
        { 1.0629096, 0.6438448, 0.00084256 },
        { 1.0622, 0.631, 0.0008 },
        { 1.0607352, 0.6181555, 0.00076096 },
        { 1.0584436, 0.6053144, 0.00072368 },
        { 1.0552244, 0.5924756, 0.00068592 },
        { 1.0509768, 0.5796379, 0.00064544 },
        { 1.0456, 0.5668, 0.0006 },
        { 1.0390369, 0.5539611, 0.0005478667 },
        { 1.0313608, 0.5411372, 0.0004916 },
        { 1.0226662, 0.5283528, 0.0004354 },
        { 1.0130477, 0.5156323, 0.0003834667 },
        { 1.0026, 0.503, 0.00034 },
        { 0.9913675, 0.4904688, 0.0003072533 },
        { 0.9793314, 0.4780304, 0.00028316 },
        { 0.9664916, 0.4656776, 0.00026544 },
        { 0.9528479, 0.4534032, 0.0002518133 },
        { 0.9384, 0.4412, 0.00024 },
        { 0.923194, 0.42908, 0.0002295467 },
        { 0.907244, 0.417036, 0.00022064 },
        { 0.890502, 0.405032, 0.00021196 },
        { 0.87292, 0.393032, 0.0002021867 },
        { 0.8544499, 0.381, 0.00019 },
        { 0.835084, 0.3689184, 0.0001742133 },
        { 0.814946, 0.3568272, 0.00015564 },
        { 0.794186, 0.3447768, 0.00013596 },
        { 0.772954, 0.3328176, 0.0001168533 },
        { 0.7514, 0.321, 0.0001 },
        { 0.7295836, 0.3093381, 8.613333e-05 },
        { 0.7075888, 0.2978504, 7.46e-05 },
        { 0.6856022, 0.2865936, 6.5e-05 },
        { 0.6638104, 0.2756245, 5.693333e-05 },
        { 0.6424, 0.265, 4.999999e-05 },
        { 0.6215149, 0.2547632, 4.416e-05 },
        { 0.6011138, 0.2448896, 3.948e-05 },
        { 0.5811052, 0.2353344, 3.572e-05 },
        { 0.5613977, 0.2260528, 3.264e-05 },
        { 0.5419, 0.217, 3e-05 },
        { 0.5225995, 0.2081616, 2.765333e-05 },
        { 0.5035464, 0.1995488, 2.556e-05 },
        { 0.4847436, 0.1911552, 2.364e-05 },
        { 0.4661939, 0.1829744, 2.181333e-05 },
        { 0.4479, 0.175, 2e-05 },
        { 0.4298613, 0.1672235, 1.813333e-05 },
        { 0.412098, 0.1596464, 1.62e-05 },
        { 0.394644, 0.1522776, 1.42e-05 },
        { 0.3775333, 0.1451259, 1.213333e-05 },
        { 0.3608, 0.1382, 1e-05 },
        { 0.3444563, 0.1315003, 7.733333e-06 },
        { 0.3285168, 0.1250248, 5.4e-06 },
        { 0.3130192, 0.1187792, 3.2e-06 },
        { 0.2980011, 0.1127691, 1.333333e-06 },
        { 0.2835, 0.107, 0.0 },
        { 0.2695448, 0.1014762, 0.0 },
        { 0.2561184, 0.09618864, 0.0 },
        { 0.2431896, 0.09112296, 0.0 },
        { 0.2307272, 0.08626485, 0.0 },
        { 0.2187, 0.0816, 0.0 },
        { 0.2070971, 0.07712064, 0.0 },
        { 0.1959232, 0.07282552, 0.0 },
        { 0.1851708, 0.06871008, 0.0 },
        { 0.1748323, 0.06476976, 0.0 },
        { 0.1649, 0.061, 0.0 },
        { 0.1553667, 0.05739621, 0.0 },
        { 0.14623, 0.05395504, 0.0 },
        { 0.13749, 0.05067376, 0.0 },
        { 0.1291467, 0.04754965, 0.0 },
        { 0.1212, 0.04458, 0.0 },
        { 0.1136397, 0.04175872, 0.0 },
        { 0.106465, 0.03908496, 0.0 },
        { 0.09969044, 0.03656384, 0.0 },
        { 0.09333061, 0.03420048, 0.0 },
        { 0.0874, 0.032, 0.0 },
        { 0.08190096, 0.02996261, 0.0 },
        { 0.07680428, 0.02807664, 0.0 },
        { 0.07207712, 0.02632936, 0.0 },
        { 0.06768664, 0.02470805, 0.0 },
        { 0.0636, 0.0232, 0.0 },
        { 0.05980685, 0.02180077, 0.0 },
        { 0.05628216, 0.02050112, 0.0 },
        { 0.05297104, 0.01928108, 0.0 },
        { 0.04981861, 0.01812069, 0.0 },
        { 0.04677, 0.017, 0.0 },
        { 0.04378405, 0.01590379, 0.0 },
        { 0.04087536, 0.01483718, 0.0 },
        { 0.03807264, 0.01381068, 0.0 },
        { 0.03540461, 0.01283478, 0.0 },
        { 0.0329, 0.01192, 0.0 },
        { 0.03056419, 0.01106831, 0.0 },
        { 0.02838056, 0.01027339, 0.0 },
        { 0.02634484, 0.009533311, 0.0 },
        { 0.02445275, 0.008846157, 0.0 },
        { 0.0227, 0.00821, 0.0 },
        { 0.02108429, 0.007623781, 0.0 },
        { 0.01959988, 0.007085424, 0.0 },
        { 0.01823732, 0.006591476, 0.0 },
        { 0.01698717, 0.006138485, 0.0 },
        { 0.01584, 0.005723, 0.0 },
        { 0.01479064, 0.005343059, 0.0 },
        { 0.01383132, 0.004995796, 0.0 },
        { 0.01294868, 0.004676404, 0.0 },
        { 0.0121292, 0.004380075, 0.0 },
        { 0.01135916, 0.004102, 0.0 },
        { 0.01062935, 0.003838453, 0.0 },
        { 0.009938846, 0.003589099, 0.0 },
        { 0.009288422, 0.003354219, 0.0 },
        { 0.008678854, 0.003134093, 0.0 },
        { 0.008110916, 0.002929, 0.0 },
        { 0.007582388, 0.002738139, 0.0 },
        { 0.007088746, 0.002559876, 0.0 },
        { 0.006627313, 0.002393244, 0.0 },
        { 0.006195408, 0.002237275, 0.0 },
        { 0.005790346, 0.002091, 0.0 },
        { 0.005409826, 0.001953587, 0.0 },
        { 0.005052583, 0.00182458, 0.0 },
        { 0.004717512, 0.00170358, 0.0 },
        { 0.004403507, 0.001590187, 0.0 },
        { 0.004109457, 0.001484, 0.0 },
        { 0.003833913, 0.001384496, 0.0 },
        { 0.003575748, 0.001291268, 0.0 },
        { 0.003334342, 0.001204092, 0.0 },
        { 0.003109075, 0.001122744, 0.0 },
        { 0.002899327, 0.001047, 0.0 },
        { 0.002704348, 0.0009765896, 0.0 },
        { 0.00252302, 0.0009111088, 0.0 },
        { 0.002354168, 0.0008501332, 0.0 },
        { 0.002196616, 0.0007932384, 0.0 },
        { 0.00204919, 0.00074, 0.0 },
        { 0.00191096, 0.0006900827, 0.0 },
        { 0.001781438, 0.00064331, 0.0 },
        { 0.00166011, 0.000599496, 0.0 },
        { 0.001546459, 0.0005584547, 0.0 },
        { 0.001439971, 0.00052, 0.0 },
        { 0.001340042, 0.0004839136, 0.0 },
        { 0.001246275, 0.0004500528, 0.0 },
        { 0.001158471, 0.0004183452, 0.0 },
        { 0.00107643, 0.0003887184, 0.0 },
        { 0.0009999493, 0.0003611, 0.0 },
        { 0.0009287358, 0.0003353835, 0.0 },
        { 0.0008624332, 0.0003114404, 0.0 },
        { 0.0008007503, 0.0002891656, 0.0 },
        { 0.000743396, 0.0002684539, 0.0 },
        { 0.0006900786, 0.0002492, 0.0 },
        { 0.0006405156, 0.0002313019, 0.0 },
        { 0.0005945021, 0.0002146856, 0.0 },
        { 0.0005518646, 0.0001992884, 0.0 },
        { 0.000512429, 0.0001850475, 0.0 },
        { 0.0004760213, 0.0001719, 0.0 },
        { 0.0004424536, 0.0001597781, 0.0 },
        { 0.0004115117, 0.0001486044, 0.0 },
        { 0.0003829814, 0.0001383016, 0.0 },
        { 0.0003566491, 0.0001287925, 0.0 },
        { 0.0003323011, 0.00012, 0.0 },
        { 0.0003097586, 0.0001118595, 0.0 },
        { 0.0002888871, 0.0001043224, 0.0 },
        { 0.0002695394, 9.73356e-05, 0.0 },
        { 0.0002515682, 9.084587e-05, 0.0 },
        { 0.0002348261, 8.48e-05, 0.0 },
        { 0.000219171, 7.914667e-05, 0.0 },
        { 0.0002045258, 7.3858e-05, 0.0 },
        { 0.0001908405, 6.8916e-05, 0.0 },
        { 0.0001780654, 6.430267e-05, 0.0 },
        { 0.0001661505, 6e-05, 0.0 },
        { 0.0001550236, 5.598187e-05, 0.0 },
        { 0.0001446219, 5.22256e-05, 0.0 },
        { 0.0001349098, 4.87184e-05, 0.0 },
        { 0.000125852, 4.544747e-05, 0.0 },
        { 0.000117413, 4.24e-05, 0.0 },
        { 0.0001095515, 3.956104e-05, 0.0 },
        { 0.0001022245, 3.691512e-05, 0.0 },
        { 9.539445e-05, 3.444868e-05, 0.0 },
        { 8.90239e-05, 3.214816e-05, 0.0 },
        { 8.307527e-05, 3e-05, 0.0 },
        { 7.751269e-05, 2.799125e-05, 0.0 },
        { 7.231304e-05, 2.611356e-05, 0.0 },
        { 6.745778e-05, 2.436024e-05, 0.0 },
        { 6.292844e-05, 2.272461e-05, 0.0 },
        { 5.870652e-05, 2.12e-05, 0.0 },
        { 5.477028e-05, 1.977855e-05, 0.0 },
        { 5.109918e-05, 1.845285e-05, 0.0 },
        { 4.767654e-05, 1.721687e-05, 0.0 },
        { 4.448567e-05, 1.606459e-05, 0.0 },
        { 4.150994e-05, 1.499e-05, 0.0 },
        { 3.873324e-05, 1.398728e-05, 0.0 },
        { 3.614203e-05, 1.305155e-05, 0.0 },
        { 3.372352e-05, 1.217818e-05, 0.0 },
        { 3.146487e-05, 1.136254e-05, 0.0 },
        { 2.935326e-05, 1.06e-05, 0.0 },
        { 2.737573e-05, 9.885877e-06, 0.0 },
        { 2.552433e-05, 9.217304e-06, 0.0 },
        { 2.379376e-05, 8.592362e-06, 0.0 },
        { 2.21787e-05, 8.009133e-06, 0.0 },
        { 2.067383e-05, 7.4657e-06, 0.0 },
        { 1.927226e-05, 6.959567e-06, 0.0 },
        { 1.79664e-05, 6.487995e-06, 0.0 },
        { 1.674991e-05, 6.048699e-06, 0.0 },
        { 1.561648e-05, 5.639396e-06, 0.0 },
        { 1.455977e-05, 5.2578e-06, 0.0 },
        { 1.357387e-05, 4.901771e-06, 0.0 },
        { 1.265436e-05, 4.56972e-06, 0.0 },
        { 1.179723e-05, 4.260194e-06, 0.0 },
        { 1.099844e-05, 3.971739e-06, 0.0 },
        { 1.025398e-05, 3.7029e-06, 0.0 },
        { 9.559646e-06, 3.452163e-06, 0.0 },
        { 8.912044e-06, 3.218302e-06, 0.0 },
        { 8.308358e-06, 3.0003e-06, 0.0 },
        { 7.745769e-06, 2.797139e-06, 0.0 },
        { 7.221456e-06, 2.6078e-06, 0.0 },
        { 6.732475e-06, 2.43122e-06, 0.0 },
        { 6.276423e-06, 2.266531e-06, 0.0 },
        { 5.851304e-06, 2.113013e-06, 0.0 },
        { 5.455118e-06, 1.969943e-06, 0.0 },
        { 5.085868e-06, 1.8366e-06, 0.0 },
        { 4.741466e-06, 1.71223e-06, 0.0 },
        { 4.420236e-06, 1.596228e-06, 0.0 },
        { 4.120783e-06, 1.48809e-06, 0.0 },
        { 3.841716e-06, 1.387314e-06, 0.0 },
        { 3.581652e-06, 1.2934e-06, 0.0 },
        { 3.339127e-06, 1.20582e-06, 0.0 },
        { 3.112949e-06, 1.124143e-06, 0.0 },
        { 2.902121e-06, 1.048009e-06, 0.0 },
        { 2.705645e-06, 9.77058e-07, 0.0 },
        { 2.522525e-06, 9.1093e-07, 0.0 },
        { 2.351726e-06, 8.49251e-07, 0.0 },
        { 2.192415e-06, 7.91721e-07, 0.0 },
        { 2.043902e-06, 7.3809e-07, 0.0 },
        { 1.905497e-06, 6.8811e-07, 0.0 },
        { 1.776509e-06, 6.4153e-07, 0.0 },
        { 1.656215e-06, 5.9809e-07, 0.0 },
        { 1.544022e-06, 5.57575e-07, 0.0 },
        { 1.43944e-06, 5.19808e-07, 0.0 },
        { 1.341977e-06, 4.84612e-07, 0.0 },
        { 1.251141e-06, 4.5181e-07, 0.0 } };

        /// <summary>
        /// Writes fixed x,y coordinates for red, green, blue and white through its ref parameters.
        /// Within this class, xytoRGB is its only caller.
        /// </summary>
        private static void DellPhosphors(ref float xRed, ref float yRed, ref float xGreen, ref float yGreen, ref float xBlue, ref float yBlue, ref float xWhite, ref float yWhite)
        //给定色度图坐标r，g，b
        {
            xRed = 0.6250F; yRed = 0.3400F;
            xGreen = 0.2750F; yGreen = 0.6050F;
            xBlue = 0.1500F; yBlue = 0.0650F;
            xWhite = 0.3127F; yWhite = 0.3291F;
        }
        /// <summary>
        /// Finds weights R, G and B such that R·red + G·green + B·blue equals the target point (xc,
        /// yc, 1−xc−yc), with each primary taken as (x, y, 1−x−y). The 3x3 system is solved by
        /// Cramer's rule. Example: passing the red primary's own coordinates gives R 1, G 0 and B
        /// 0. Results are not clamped here; points outside the primaries' triangle give negative
        /// weights, and the caller clamps them.
        /// </summary>
        private static void xytoRGB(float xc, float yc, ref float R, ref float G, ref float B)                                      //将色度图坐标转换为RGB值
        {
            float A;
            float b = 0;
            float xRed = 0, yRed = 0, xGreen = 0, yGreen = 0, xBlue = 0, yBlue = 0, xWhite = 0, yWhite = 0;
            float zRed, zGreen, zBlue;

            // b holds the target's third coordinate, 1 − xc − yc, not a blue value.
            b = 1 - xc - yc;
            DellPhosphors(ref xRed, ref yRed, ref xGreen, ref yGreen, ref xBlue, ref yBlue, ref xWhite, ref yWhite);
            zRed = 1 - xRed - yRed;
            zGreen = 1 - xGreen - yGreen;
            zBlue = 1 - xBlue - yBlue;
            // A is the determinant of the matrix whose columns are the three primaries. Each of R,
            // G and B is that same determinant with one column replaced by the target, divided by
            // A.
            A = xRed * yGreen * zBlue - xGreen * yRed * zBlue - xRed * yBlue * zGreen +
            xBlue * yRed * zGreen + xGreen * yBlue * zRed - xBlue * yGreen * zRed;
            R = (-xGreen * yc * zBlue + xc * yGreen * zBlue + xGreen * yBlue * b - xBlue * yGreen * b - xc * yBlue * zGreen + xBlue * yc * zGreen) / A;
            G = (xRed * yc * zBlue - xc * yRed * zBlue - xRed * yBlue * b + xBlue * yRed * b + xc * yBlue * zRed - xBlue * yc * zRed) / A;
            B = (xRed * yGreen * b - xGreen * yRed * b - xRed * yc * zGreen + xc * yRed * zGreen + xGreen * yc * zRed - xc * yGreen * zRed) / A;
        }
        private static void xyChromaticityCoordinates(int Wavelength, ref float x, ref float y)                                         //将波长转换为色度图坐标
        {
            // Only wavelengths 360 to 360 + row count − 1 index the table. Each row's first two
            // values are divided by the row sum, giving x and y that sum with the third share to
            // 1.
            int Index = Wavelength - 360;
            double v = ColorMatch1931[Index, 0] + ColorMatch1931[Index, 1] + ColorMatch1931[Index, 2];
            x = (float)ColorMatch1931[Index, 0] / (float)v;
            y = (float)ColorMatch1931[Index, 1] / (float)v;
        }
        #endregion
    }
}
