/*
 * Builds a DevExpress printable report with a header of instrument and sample details and a grid
 * of measurement values split into fixed-height table blocks. The constructor first runs
 * InitializeComponent to create the margin bands and labels, then fills the labels from a
 * ReportInfo and appends tables to the detail band. Each block is a one-row table repeating the
 * column titles followed by a table of data rows, stacked down the band by a running position.
 * Rows that do not fill a whole block go into one final, shorter block.
 */
namespace Multi_angle_spectrophotometer.UI
{
    using DevExpress.Utils;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using Globalization;
    using Multi_angle_spectrophotometer.Data.Entity;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    public class XtraReportAll : XtraReport
    {
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;
        private XRLabel labCorporateName;
        private XRLabel labDate;
        private XRLabel labInstrumentMode;
        private XRLabel labInstrumentName;
        private XRLabel labNumber;
        private XRLabel labOperator;
        private XRLabel labReviewer;
        private XRLabel labSampleNo;
        private XRLabel labTitle;
        private XRLabel labVersion;
        private IContainer components = null;

        public XtraReportAll(string[] colTitles, List<string[]> values, ReportInfo reportInfo)
        {
            // At most ten columns are printed: with 12 titles, columns 10 and 11 are dropped; with
            // 4 titles, only four are printed. Every row in values must hold at least columnCount
            // entries, because cells index into it directly.
            int columnCount = 10 > colTitles.Length ? colTitles.Length : 10;
            float height = 25f;
            // This must run before the label assignments below, since the labels are created
            // inside it.
            this.InitializeComponent();
            // An empty or null name hides the label, so the designer's placeholder text is not
            // printed.
            this.labCorporateName.Visible = string.IsNullOrEmpty(reportInfo.CorporateName) == false;
            if (string.IsNullOrEmpty(reportInfo.CorporateName) == false)
            {
                this.labCorporateName.Text = reportInfo.CorporateName;
            }
            this.labTitle.Visible = string.IsNullOrEmpty(reportInfo.ReportTitle) == false;
            if (string.IsNullOrEmpty(reportInfo.ReportTitle) == false)
            {
                this.labTitle.Text = reportInfo.ReportTitle;
            }
            // Each header label gets a translated caption, a full-width colon and the ReportInfo
            // value, replacing the designer text.
            this.labNumber.Text = MultiLanguage.ToMultiLanguage("报告编号") + "：" + reportInfo.ReportNumber;
            this.labInstrumentName.Text = MultiLanguage.ToMultiLanguage("仪器名称") + "：" + reportInfo.DeviceName;
            this.labSampleNo.Text = MultiLanguage.ToMultiLanguage("样品料号") + "：" + reportInfo.SampleNumber;
            this.labInstrumentMode.Text = MultiLanguage.ToMultiLanguage("仪器型号") + "：" + reportInfo.DeviceModel;
            this.labVersion.Text = MultiLanguage.ToMultiLanguage("软件版本") + "：" + reportInfo.SoftwareVersion;
            this.labOperator.Text = MultiLanguage.ToMultiLanguage("操作") + "：" + reportInfo.Operate;
            this.labReviewer.Text = MultiLanguage.ToMultiLanguage("审核") + "：" + reportInfo.Audit;
            // The date is taken from the clock when the report is built, not from reportInfo.
            this.labDate.Text = string.Format("{0}：{1:yyyy-MM-dd}", MultiLanguage.ToMultiLanguage("测试日期"), DateTimeOffset.Now);
            float rowHeight = 73.2f;
            // Both values are cut to integers first: 757 − 25 = 732, and 732 / 73 = 10 rows per
            // block. A full block then takes 25 + 10 × 73.2 = 757 units of height.
            int rowsPerBlock = ((int) (757f - height)) / ((int) rowHeight);
            PointFloat position = new PointFloat(0f, 0f);
            int block = 0;
            // Only full blocks of rowsPerBlock rows are laid out here; a row count below
            // rowsPerBlock skips the loop and leaves everything to the remainder block. An empty
            // values list adds no table at all.
            while (block < (values.Count / rowsPerBlock))
            {
                XRTable table1 = new XRTable {
                    LocationFloat = position,
                    SizeF = new System.Drawing.SizeF(786f, height),
                    Padding = new PaddingInfo(2, 2, 0, 0, 96f)
                };
                XRTableRow row1 = new XRTableRow {
                    Weight = 1.0
                };
                row1.Cells.AddRange(Enumerable.Range(0, columnCount).Select<int, XRTableCell>(delegate (int index) {
                    return new XRTableCell {
                        Text = colTitles[index],
                        TextAlignment = TextAlignment.MiddleCenter,
                        Borders = BorderSide.All
                    };
                }).ToArray<XRTableCell>());
                table1.Controls.Add(row1);
                this.Detail.Controls.Add(table1);
                // Moving past the 25-unit title row makes the data table start directly below it.
                position = new PointFloat(position.X, position.Y + height);
                XRTable table2 = new XRTable {
                    LocationFloat = position,
                    SizeF = new System.Drawing.SizeF(786f, rowHeight * rowsPerBlock),
                    Padding = new PaddingInfo(2, 2, 0, 0, 96f)
                };
                // Block n covers rows n * rowsPerBlock up to, but not including, (n + 1) * rowsPerBlock.
                // With ten rows per block, block 2 prints rows 20 to 29.
                table2.Controls.AddRange(Enumerable.Range(block * rowsPerBlock, rowsPerBlock).Select<int, XRTableRow>(delegate (int rowIndex) {
                    XRTableRow dataRow = new XRTableRow {
                        Weight = 1.0
                    };
                    dataRow.Controls.AddRange(Enumerable.Range(0, columnCount).Select<int, XRTableCell>(delegate (int colIndex) {
                        return new XRTableCell {
                            Multiline = true,
                            TextAlignment = TextAlignment.MiddleCenter,
                            Weight = 1.0,
                            Borders = BorderSide.All,
                            Text = values[rowIndex][colIndex]
                        };
                    }).ToArray<XRTableCell>());
                    return dataRow;
                }).ToArray<XRTableRow>());
                this.Detail.Controls.Add(table2);
                // The next block starts under this one's data table, so blocks never overlap.
                position = new PointFloat(position.X, position.Y + (rowHeight * rowsPerBlock));
                block++;
            }
            // The leftover rows get their own title row and data table, sized to the rows actually
            // present.
            if ((values.Count % rowsPerBlock) > 0)
            {
                XRTable table3 = new XRTable {
                    LocationFloat = position,
                    SizeF = new System.Drawing.SizeF(786f, height),
                    Padding = new PaddingInfo(2, 2, 0, 0, 96f)
                };
                XRTableRow row = new XRTableRow {
                    Weight = 1.0
                };
                row.Cells.AddRange(Enumerable.Range(0, columnCount).Select<int, XRTableCell>(delegate (int index) {
                    return new XRTableCell {
                        Text = colTitles[index],
                        TextAlignment = TextAlignment.MiddleCenter,
                        Borders = BorderSide.All
                    };
                }).ToArray<XRTableCell>());
                table3.Controls.Add(row);
                this.Detail.Controls.Add(table3);
                position = new PointFloat(position.X, position.Y + height);
                XRTable table4 = new XRTable {
                    LocationFloat = position,
                    SizeF = new System.Drawing.SizeF(786f, rowHeight * (values.Count % rowsPerBlock)),
                    Padding = new PaddingInfo(2, 2, 0, 0, 96f)
                };
                // The start index skips all rows already placed in full blocks. With 23 rows,
                // blocks cover rows 0–19, and this range is 20–22 in a table 3 × 73.2 = 219.6
                // high.
                table4.Controls.AddRange(Enumerable.Range(values.Count - (values.Count % rowsPerBlock), values.Count % rowsPerBlock).Select<int, XRTableRow>(delegate (int rowIndex) {
                    XRTableRow row1 = new XRTableRow {
                        Weight = 1.0
                    };
                    row1.Controls.AddRange(Enumerable.Range(0, columnCount).Select<int, XRTableCell>(delegate (int colIndex) {
                        return new XRTableCell {
                            Multiline = true,
                            TextAlignment = TextAlignment.MiddleCenter,
                            Weight = 1.0,
                            Borders = BorderSide.All,
                            Text = values[rowIndex][colIndex]
                        };
                    }).ToArray<XRTableCell>());
                    return row1;
                }).ToArray<XRTableRow>());
                this.Detail.Controls.Add(table4);
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose, before the base report
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the three bands and ten labels between BeginInit and EndInit. The top margin,
        /// 279 high, holds eight header labels in a left column near x = 11 and a right column near
        /// x = 490. The bottom margin, 64 high, holds the operator and reviewer labels. The
        /// report's top and bottom margins use the same 279 and 64 as the band heights. The detail
        /// band starts empty and is filled by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            XRWatermark watermark = new XRWatermark();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.Detail = new DetailBand();
            this.labCorporateName = new XRLabel();
            this.labTitle = new XRLabel();
            this.labNumber = new XRLabel();
            this.labSampleNo = new XRLabel();
            this.labDate = new XRLabel();
            this.labVersion = new XRLabel();
            this.labInstrumentMode = new XRLabel();
            this.labInstrumentName = new XRLabel();
            this.labOperator = new XRLabel();
            this.labReviewer = new XRLabel();
            ((ISupportInitialize) this).BeginInit();
            this.TopMargin.Controls.AddRange(new XRControl[] { this.labCorporateName, this.labTitle, this.labNumber, this.labSampleNo, this.labDate, this.labVersion, this.labInstrumentMode, this.labInstrumentName });
            this.TopMargin.HeightF = 279f;
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.Controls.AddRange(new XRControl[] { this.labOperator, this.labReviewer });
            this.BottomMargin.HeightF = 64f;
            this.BottomMargin.Name = "BottomMargin";
            this.Detail.Name = "Detail";
            this.labCorporateName.Borders = BorderSide.None;
            this.labCorporateName.Font = new DevExpress.Drawing.DXFont("宋体", 15f, DevExpress.Drawing.DXFontStyle.Underline, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0) });
            this.labCorporateName.LocationFloat = new PointFloat(9.999974f, 37.5f);
            this.labCorporateName.Multiline = true;
            this.labCorporateName.Name = "labCorporateName";
            this.labCorporateName.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labCorporateName.SizeF = new System.Drawing.SizeF(764.9999f, 39.66665f);
            this.labCorporateName.StylePriority.UseBorders = false;
            this.labCorporateName.StylePriority.UseFont = false;
            this.labCorporateName.StylePriority.UseTextAlignment = false;
            this.labCorporateName.Text = "公司名称";
            this.labCorporateName.TextAlignment = TextAlignment.MiddleCenter;
            this.labTitle.Borders = BorderSide.None;
            this.labTitle.Font = new DevExpress.Drawing.DXFont("宋体", 13f, DevExpress.Drawing.DXFontStyle.Underline);
            this.labTitle.LocationFloat = new PointFloat(9.999974f, 77.16666f);
            this.labTitle.Multiline = true;
            this.labTitle.Name = "labTitle";
            this.labTitle.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labTitle.SizeF = new System.Drawing.SizeF(764.9999f, 39.66665f);
            this.labTitle.StylePriority.UseBorders = false;
            this.labTitle.StylePriority.UseFont = false;
            this.labTitle.StylePriority.UseTextAlignment = false;
            this.labTitle.Text = "测试报告";
            this.labTitle.TextAlignment = TextAlignment.MiddleCenter;
            this.labNumber.AutoWidth = true;
            this.labNumber.Font = new DevExpress.Drawing.DXFont("宋体", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0) });
            this.labNumber.LocationFloat = new PointFloat(11.49991f, 137.5f);
            this.labNumber.Multiline = true;
            this.labNumber.Name = "labNumber";
            this.labNumber.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labNumber.SizeF = new System.Drawing.SizeF(284.3296f, 23f);
            this.labNumber.StylePriority.UseFont = false;
            this.labNumber.StylePriority.UseTextAlignment = false;
            this.labNumber.Text = "报告编号：";
            this.labNumber.TextAlignment = TextAlignment.MiddleLeft;
            this.labSampleNo.AutoWidth = true;
            this.labSampleNo.Font = new DevExpress.Drawing.DXFont("宋体", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0) });
            this.labSampleNo.LocationFloat = new PointFloat(11.49991f, 178.75f);
            this.labSampleNo.Multiline = true;
            this.labSampleNo.Name = "labSampleNo";
            this.labSampleNo.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labSampleNo.SizeF = new System.Drawing.SizeF(284.3296f, 23f);
            this.labSampleNo.StylePriority.UseFont = false;
            this.labSampleNo.StylePriority.UseTextAlignment = false;
            this.labSampleNo.Text = "样品料号：";
            this.labSampleNo.TextAlignment = TextAlignment.MiddleLeft;
            this.labDate.AutoWidth = true;
            this.labDate.Font = new DevExpress.Drawing.DXFont("宋体", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0) });
            this.labDate.LocationFloat = new PointFloat(11.49995f, 215.8333f);
            this.labDate.Multiline = true;
            this.labDate.Name = "labDate";
            this.labDate.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labDate.SizeF = new System.Drawing.SizeF(284.3296f, 23f);
            this.labDate.StylePriority.UseFont = false;
            this.labDate.StylePriority.UseTextAlignment = false;
            this.labDate.Text = "测试日期：";
            this.labDate.TextAlignment = TextAlignment.MiddleLeft;
            this.labVersion.AutoWidth = true;
            this.labVersion.Font = new DevExpress.Drawing.DXFont("宋体", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0) });
            this.labVersion.LocationFloat = new PointFloat(490.6703f, 215.8333f);
            this.labVersion.Multiline = true;
            this.labVersion.Name = "labVersion";
            this.labVersion.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labVersion.SizeF = new System.Drawing.SizeF(284.3296f, 23f);
            this.labVersion.StylePriority.UseFont = false;
            this.labVersion.StylePriority.UseTextAlignment = false;
            this.labVersion.Text = "软件版本：";
            this.labVersion.TextAlignment = TextAlignment.MiddleLeft;
            this.labInstrumentMode.AutoWidth = true;
            this.labInstrumentMode.Font = new DevExpress.Drawing.DXFont("宋体", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0) });
            this.labInstrumentMode.LocationFloat = new PointFloat(490.6703f, 178.75f);
            this.labInstrumentMode.Multiline = true;
            this.labInstrumentMode.Name = "labInstrumentMode";
            this.labInstrumentMode.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labInstrumentMode.SizeF = new System.Drawing.SizeF(284.3296f, 23f);
            this.labInstrumentMode.StylePriority.UseFont = false;
            this.labInstrumentMode.StylePriority.UseTextAlignment = false;
            this.labInstrumentMode.Text = "仪器型号：";
            this.labInstrumentMode.TextAlignment = TextAlignment.MiddleLeft;
            this.labInstrumentName.AutoWidth = true;
            this.labInstrumentName.Font = new DevExpress.Drawing.DXFont("宋体", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0) });
            this.labInstrumentName.LocationFloat = new PointFloat(490.6703f, 137.5f);
            this.labInstrumentName.Multiline = true;
            this.labInstrumentName.Name = "labInstrumentName";
            this.labInstrumentName.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labInstrumentName.SizeF = new System.Drawing.SizeF(284.3296f, 23f);
            this.labInstrumentName.StylePriority.UseFont = false;
            this.labInstrumentName.StylePriority.UseTextAlignment = false;
            this.labInstrumentName.Text = "仪器名称：";
            this.labInstrumentName.TextAlignment = TextAlignment.MiddleLeft;
            this.labOperator.AutoWidth = true;
            this.labOperator.Font = new DevExpress.Drawing.DXFont("宋体", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0) });
            this.labOperator.LocationFloat = new PointFloat(12.50004f, 9.999974f);
            this.labOperator.Multiline = true;
            this.labOperator.Name = "labOperator";
            this.labOperator.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labOperator.SizeF = new System.Drawing.SizeF(284.3296f, 23f);
            this.labOperator.StylePriority.UseFont = false;
            this.labOperator.StylePriority.UseTextAlignment = false;
            this.labOperator.Text = "操作：";
            this.labOperator.TextAlignment = TextAlignment.MiddleLeft;
            this.labReviewer.AutoWidth = true;
            this.labReviewer.Font = new DevExpress.Drawing.DXFont("宋体", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0) });
            this.labReviewer.LocationFloat = new PointFloat(490.6703f, 9.999974f);
            this.labReviewer.Multiline = true;
            this.labReviewer.Name = "labReviewer";
            this.labReviewer.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            this.labReviewer.SizeF = new System.Drawing.SizeF(284.3296f, 23f);
            this.labReviewer.StylePriority.UseFont = false;
            this.labReviewer.StylePriority.UseTextAlignment = false;
            this.labReviewer.Text = "审核：";
            this.labReviewer.TextAlignment = TextAlignment.MiddleLeft;
            this.Bands.AddRange(new Band[] { this.TopMargin, this.BottomMargin, this.Detail });
            this.Font = new DevExpress.Drawing.DXFont("Arial", 9.75f);
            this.Margins = new DevExpress.Drawing.DXMargins(32f, 32f, 279f, 64f);
            this.Version = "23.2";
            watermark.Id = "Watermark1";
            this.Watermarks.Add(watermark);
            ((ISupportInitialize) this).EndInit();
        }
    }
}
