using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.XtraPrinting;
using Globalization;
using Multi_angle_spectrophotometer.Data.Entity;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System;
using DevExpress.Drawing;

namespace Multi_angle_spectrophotometer.UI
{
    public class XtraReportSingle : XtraReport
    {
        public XtraReportSingle(List<KeyValuePair<string, List<KeyValuePair<string, string>>>> targetParams, List<KeyValuePair<string, List<KeyValuePair<string, string>>>> sampleParams, ReportInfo reportInfo, Bitmap colorDiffImage)
        {
            InitializeComponent();
            labCorporateName.Visible = !string.IsNullOrEmpty(reportInfo.CorporateName);
            if (!string.IsNullOrEmpty(reportInfo.CorporateName))
            {
                labCorporateName.Text = reportInfo.CorporateName;
            }
            labTitle.Visible = !string.IsNullOrEmpty(reportInfo.ReportTitle);
            if (!string.IsNullOrEmpty(reportInfo.ReportTitle))
            {
                labTitle.Text = reportInfo.ReportTitle;
            }
            labNumber.Text = $@"{"报告编号".ToMultiLanguage()}：{reportInfo.ReportNumber}";
            labInstrumentName.Text = $@"{"仪器名称".ToMultiLanguage()}：{reportInfo.DeviceName}";
            labSampleNo.Text = $@"{"样品料号".ToMultiLanguage()}：{reportInfo.SampleNumber}";
            labInstrumentMode.Text = $@"{"仪器型号".ToMultiLanguage()}：{reportInfo.DeviceModel}";
            labVersion.Text = $@"{"软件版本".ToMultiLanguage()}：{reportInfo.SoftwareVersion}";
            labOperator.Text = $@"{"操作".ToMultiLanguage()}：{reportInfo.Operate}";
            labReviewer.Text = $@"{"审核".ToMultiLanguage()}：{reportInfo.Audit}";
            labDate.Text = $@"{"测试日期".ToMultiLanguage()}：{DateTimeOffset.Now:yyyy-MM-dd}";

            var labTarget = new XRLabel()
            {
                Borders = BorderSide.Top | BorderSide.Left | BorderSide.Right | BorderSide.Bottom,
                LocationFloat = new PointFloat(12.50006f, 0f),
                Multiline = true,
                Name = "xrLabelTarget",
                Padding = new PaddingInfo(0, 0, 0, 0, 96F),
                SizeF = new System.Drawing.SizeF(762.4998F, 23F),
                StylePriority = { UseBorders = false, UseTextAlignment = false },
                Text = "Target",
                TextAlignment = TextAlignment.MiddleCenter,
            };
            Detail.Controls.Add(labTarget);

            var measureModePosition = new PointFloat(12.50004f, 23f);
            targetParams.ForEach(v =>
            {
                if (measureModePosition.Y + 128 > ((int)measureModePosition.Y / (int)Detail.HeightF + 1) * Detail.HeightF)
                {
                    if (measureModePosition.Y + 128 > Detail.HeightF)
                        measureModePosition = new PointFloat(measureModePosition.X, measureModePosition.Y + (Detail.HeightF - measureModePosition.Y % Detail.HeightF));
                }
                var headString = v.Key;
                var paramList = v.Value;

                var xrLabelParam = new XRLabel()
                {
                    Borders = BorderSide.Top | BorderSide.Left | BorderSide.Right | BorderSide.Bottom,
                    LocationFloat = measureModePosition,
                    Multiline = true,
                    Padding = new PaddingInfo(0, 0, 0, 0, 96F),
                    SizeF = new System.Drawing.SizeF(100F, 131F),
                    StylePriority = { UseBorders = false, UseTextAlignment = false },
                    Text = headString,
                    TextAlignment = TextAlignment.MiddleCenter
                };
                Detail.Controls.Add(xrLabelParam);

                // 每行参数
                var xrTableParams = new XRTable()
                {
                    Borders = BorderSide.Top | BorderSide.Left | BorderSide.Right | BorderSide.Bottom,
                    LocationFloat = new PointFloat(measureModePosition.X + xrLabelParam.SizeF.Width, measureModePosition.Y),
                    Padding = new PaddingInfo(0, 0, 0, 0, 96F),
                    SizeF = new System.Drawing.SizeF(662.4998F, 128F),
                    StylePriority = { UseBorders = false, UseTextAlignment = false },
                    TextAlignment = TextAlignment.MiddleCenter
                };

                var rowCount = 4;
                var colCount = 5;
                xrTableParams.Rows.AddRange(Enumerable
                    .Range(0, rowCount)
                    .Select(rowIndex =>
                    {
                        var row = new XRTableRow
                        {
                            Weight = 1
                        };
                        row.Cells.AddRange(Enumerable.Range(0, colCount).Select(colIndex => new XRTableCell()
                        {
                            Multiline = true,
                            Weight = 1
                        }).ToArray());
                        return row;
                    }).ToArray());

                Enumerable.Range(0, Math.Min(paramList.Count, rowCount * colCount / 2)).ForEach(i =>
                {
                    var key = paramList[i].Key;
                    var value = paramList[i].Value;
                    // 总列数，当前索引
                    var startIndex = i / colCount * colCount * 2 + i % colCount;
                    var endIndex = startIndex + colCount;

                    var col1 = startIndex % colCount;
                    var col2 = endIndex % colCount;

                    var row1 = startIndex / colCount;
                    var row2 = endIndex / colCount;

                    xrTableParams.Rows[row1].Cells[col1].Text = key;
                    xrTableParams.Rows[row2].Cells[col2].Text = value;
                });
                Detail.Controls.Add(xrTableParams);

                measureModePosition = new PointFloat(measureModePosition.X, measureModePosition.Y + xrTableParams.SizeF.Height);
            });

            var labSample = new XRLabel()
            {
                Borders = BorderSide.Top | BorderSide.Left | BorderSide.Right | BorderSide.Bottom,
                LocationFloat = measureModePosition,
                Multiline = true,
                Padding = new PaddingInfo(0, 0, 0, 0, 96F),
                SizeF = new System.Drawing.SizeF(762.4998F, 23F),
                StylePriority = { UseBorders = false, UseTextAlignment = false },
                Text = "Sample",
                TextAlignment = TextAlignment.MiddleCenter,
            };
            Detail.Controls.Add(labSample);
            measureModePosition = new PointFloat(measureModePosition.X, measureModePosition.Y + labSample.SizeF.Height);
            sampleParams.ForEach(v =>
            {
                if (measureModePosition.Y + 128 > ((int)measureModePosition.Y / (int)Detail.HeightF + 1) * Detail.HeightF)
                {
                    if (measureModePosition.Y + 128 > Detail.HeightF)
                        measureModePosition = new PointFloat(measureModePosition.X, measureModePosition.Y + (Detail.HeightF - measureModePosition.Y % Detail.HeightF));
                }
                var headString = v.Key;
                var paramList = v.Value;

                var xrLabelParam = new XRLabel()
                {
                    Borders = BorderSide.Top | BorderSide.Left | BorderSide.Right | BorderSide.Bottom,
                    LocationFloat = measureModePosition,
                    Multiline = true,
                    Padding = new PaddingInfo(0, 0, 0, 0, 96F),
                    SizeF = new System.Drawing.SizeF(100F, 131F),
                    StylePriority = { UseBorders = false, UseTextAlignment = false },
                    Text = headString,
                    TextAlignment = TextAlignment.MiddleCenter
                };
                Detail.Controls.Add(xrLabelParam);
                // 每行参数
                var xrTableParams = new XRTable()
                {
                    Borders = BorderSide.Top | BorderSide.Left | BorderSide.Right | BorderSide.Bottom,
                    LocationFloat = new PointFloat(measureModePosition.X + xrLabelParam.SizeF.Width, measureModePosition.Y),
                    Padding = new PaddingInfo(0, 0, 0, 0, 96F),
                    SizeF = new System.Drawing.SizeF(662.4998F, 128F),
                    StylePriority = { UseBorders = false, UseTextAlignment = false },
                    TextAlignment = TextAlignment.MiddleCenter
                };

                var rowCount = 4;
                var colCount = 5;
                xrTableParams.Rows.AddRange(Enumerable
                    .Range(0, rowCount)
                    .Select(rowIndex =>
                    {
                        var row = new XRTableRow
                        {
                            Weight = 1
                        };
                        row.Cells.AddRange(Enumerable.Range(0, colCount).Select(colIndex => new XRTableCell()
                        {
                            Multiline = true,
                            Weight = 1
                        }).ToArray());
                        return row;
                    }).ToArray());

                Enumerable.Range(0, Math.Min(paramList.Count, rowCount * colCount / 2)).ForEach(i =>
                {
                    var key = paramList[i].Key;
                    var value = paramList[i].Value;
                    // 总列数，当前索引
                    var startIndex = i / colCount * colCount * 2 + i % colCount;
                    var endIndex = startIndex + colCount;

                    var col1 = startIndex % colCount;
                    var col2 = endIndex % colCount;

                    var row1 = startIndex / colCount;
                    var row2 = endIndex / colCount;

                    xrTableParams.Rows[row1].Cells[col1].Text = key;
                    xrTableParams.Rows[row2].Cells[col2].Text = value;
                });
                Detail.Controls.Add(xrTableParams);

                measureModePosition = new PointFloat(measureModePosition.X, measureModePosition.Y + xrTableParams.SizeF.Height);
            });

            var labelColorDiff = new XRLabel()
            {
                Borders = BorderSide.Top | BorderSide.Left | BorderSide.Right | BorderSide.Bottom,
                LocationFloat = measureModePosition,
                Multiline = true,
                Padding = new PaddingInfo(2, 2, 0, 0, 96F),
                SizeF = new System.Drawing.SizeF(100F, 240F),
                StylePriority = { UseBorders = false, UseTextAlignment = false },
                Text = "色差图".ToMultiLanguage(),
                TextAlignment = TextAlignment.MiddleCenter,
            };
            Detail.Controls.Add(labelColorDiff);
            
            var pictureBoxColorDiff = new XRPictureBox()
            {
                LocationFloat = new PointFloat(measureModePosition.X + labelColorDiff.SizeF.Width, measureModePosition.Y),
                SizeF = new System.Drawing.SizeF(662.4998F, 240F),
                Image = colorDiffImage,
                Sizing = ImageSizeMode.ZoomImage,
                Borders = BorderSide.Top | BorderSide.Left | BorderSide.Right | BorderSide.Bottom
            };
            Detail.Controls.Add(pictureBoxColorDiff);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRWatermark xrWatermark1 = new DevExpress.XtraReports.UI.XRWatermark();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.labInstrumentName = new DevExpress.XtraReports.UI.XRLabel();
            this.labInstrumentMode = new DevExpress.XtraReports.UI.XRLabel();
            this.labVersion = new DevExpress.XtraReports.UI.XRLabel();
            this.labDate = new DevExpress.XtraReports.UI.XRLabel();
            this.labSampleNo = new DevExpress.XtraReports.UI.XRLabel();
            this.labNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.labTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.labCorporateName = new DevExpress.XtraReports.UI.XRLabel();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.labReviewer = new DevExpress.XtraReports.UI.XRLabel();
            this.labOperator = new DevExpress.XtraReports.UI.XRLabel();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.labInstrumentName,
            this.labInstrumentMode,
            this.labVersion,
            this.labDate,
            this.labSampleNo,
            this.labNumber,
            this.labTitle,
            this.labCorporateName});
            this.TopMargin.HeightF = 279F;
            this.TopMargin.Name = "TopMargin";
            // 
            // labInstrumentName
            // 
            this.labInstrumentName.AutoWidth = true;
            this.labInstrumentName.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labInstrumentName.LocationFloat = new DevExpress.Utils.PointFloat(490.6703F, 137.5F);
            this.labInstrumentName.Multiline = true;
            this.labInstrumentName.Name = "labInstrumentName";
            this.labInstrumentName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labInstrumentName.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.labInstrumentName.StylePriority.UseFont = false;
            this.labInstrumentName.StylePriority.UseTextAlignment = false;
            this.labInstrumentName.Text = "仪器名称：";
            this.labInstrumentName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labInstrumentMode
            // 
            this.labInstrumentMode.AutoWidth = true;
            this.labInstrumentMode.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labInstrumentMode.LocationFloat = new DevExpress.Utils.PointFloat(490.6703F, 178.75F);
            this.labInstrumentMode.Multiline = true;
            this.labInstrumentMode.Name = "labInstrumentMode";
            this.labInstrumentMode.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labInstrumentMode.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.labInstrumentMode.StylePriority.UseFont = false;
            this.labInstrumentMode.StylePriority.UseTextAlignment = false;
            this.labInstrumentMode.Text = "仪器型号：";
            this.labInstrumentMode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labVersion
            // 
            this.labVersion.AutoWidth = true;
            this.labVersion.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labVersion.LocationFloat = new DevExpress.Utils.PointFloat(490.6703F, 215.8333F);
            this.labVersion.Multiline = true;
            this.labVersion.Name = "labVersion";
            this.labVersion.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labVersion.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.labVersion.StylePriority.UseFont = false;
            this.labVersion.StylePriority.UseTextAlignment = false;
            this.labVersion.Text = "软件版本：";
            this.labVersion.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labDate
            // 
            this.labDate.AutoWidth = true;
            this.labDate.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labDate.LocationFloat = new DevExpress.Utils.PointFloat(11.49995F, 215.8333F);
            this.labDate.Multiline = true;
            this.labDate.Name = "labDate";
            this.labDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labDate.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.labDate.StylePriority.UseFont = false;
            this.labDate.StylePriority.UseTextAlignment = false;
            this.labDate.Text = "测试日期：";
            this.labDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labSampleNo
            // 
            this.labSampleNo.AutoWidth = true;
            this.labSampleNo.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labSampleNo.LocationFloat = new DevExpress.Utils.PointFloat(11.49991F, 178.75F);
            this.labSampleNo.Multiline = true;
            this.labSampleNo.Name = "labSampleNo";
            this.labSampleNo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labSampleNo.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.labSampleNo.StylePriority.UseFont = false;
            this.labSampleNo.StylePriority.UseTextAlignment = false;
            this.labSampleNo.Text = "样品料号：";
            this.labSampleNo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labNumber
            // 
            this.labNumber.AutoWidth = true;
            this.labNumber.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labNumber.LocationFloat = new DevExpress.Utils.PointFloat(11.49991F, 137.5F);
            this.labNumber.Multiline = true;
            this.labNumber.Name = "labNumber";
            this.labNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labNumber.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.labNumber.StylePriority.UseFont = false;
            this.labNumber.StylePriority.UseTextAlignment = false;
            this.labNumber.Text = "报告编号：";
            this.labNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labTitle
            // 
            this.labTitle.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.labTitle.Font = new DevExpress.Drawing.DXFont("宋体", 13F, DevExpress.Drawing.DXFontStyle.Underline);
            this.labTitle.LocationFloat = new DevExpress.Utils.PointFloat(9.999974F, 77.16666F);
            this.labTitle.Multiline = true;
            this.labTitle.Name = "labTitle";
            this.labTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labTitle.SizeF = new System.Drawing.SizeF(764.9999F, 39.66665F);
            this.labTitle.StylePriority.UseBorders = false;
            this.labTitle.StylePriority.UseFont = false;
            this.labTitle.StylePriority.UseTextAlignment = false;
            this.labTitle.Text = "测试报告";
            this.labTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // labCorporateName
            // 
            this.labCorporateName.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.labCorporateName.Font = new DevExpress.Drawing.DXFont("宋体", 15F, DevExpress.Drawing.DXFontStyle.Underline, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labCorporateName.LocationFloat = new DevExpress.Utils.PointFloat(9.999974F, 37.5F);
            this.labCorporateName.Multiline = true;
            this.labCorporateName.Name = "labCorporateName";
            this.labCorporateName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labCorporateName.SizeF = new System.Drawing.SizeF(764.9999F, 39.66665F);
            this.labCorporateName.StylePriority.UseBorders = false;
            this.labCorporateName.StylePriority.UseFont = false;
            this.labCorporateName.StylePriority.UseTextAlignment = false;
            this.labCorporateName.Text = "公司名称";
            this.labCorporateName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.labReviewer,
            this.labOperator});
            this.BottomMargin.HeightF = 64F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // labReviewer
            // 
            this.labReviewer.AutoWidth = true;
            this.labReviewer.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labReviewer.LocationFloat = new DevExpress.Utils.PointFloat(490.6703F, 9.999974F);
            this.labReviewer.Multiline = true;
            this.labReviewer.Name = "labReviewer";
            this.labReviewer.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labReviewer.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.labReviewer.StylePriority.UseFont = false;
            this.labReviewer.StylePriority.UseTextAlignment = false;
            this.labReviewer.Text = "审核：";
            this.labReviewer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // labOperator
            // 
            this.labOperator.AutoWidth = true;
            this.labOperator.Font = new DevExpress.Drawing.DXFont("宋体", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.labOperator.LocationFloat = new DevExpress.Utils.PointFloat(12.50004F, 9.999974F);
            this.labOperator.Multiline = true;
            this.labOperator.Name = "labOperator";
            this.labOperator.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labOperator.SizeF = new System.Drawing.SizeF(284.3296F, 23F);
            this.labOperator.StylePriority.UseFont = false;
            this.labOperator.StylePriority.UseTextAlignment = false;
            this.labOperator.Text = "操作：";
            this.labOperator.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // Detail
            // 
            this.Detail.HeightF = 797F;
            this.Detail.Name = "Detail";
            this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.AfterBand;
            // 
            // XtraReportSingle
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.Detail});
            this.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F);
            this.Margins = new DevExpress.Drawing.DXMargins(32, 32, 279, 64);
            this.Version = "23.2";
            xrWatermark1.Id = "Watermark1";
            this.Watermarks.Add(xrWatermark1);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;
        private XRLabel labInstrumentName;
        private XRLabel labInstrumentMode;
        private XRLabel labVersion;
        private XRLabel labDate;
        private XRLabel labSampleNo;
        private XRLabel labNumber;
        private XRLabel labTitle;
        private XRLabel labCorporateName;
        private XRLabel labReviewer;
        private XRLabel labOperator;
    }
}
