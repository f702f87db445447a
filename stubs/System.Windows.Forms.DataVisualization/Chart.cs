// Stand-in for the chart control (System.Windows.Forms.DataVisualization.Charting): keeps the series, areas, axes, cursors and points it is given and draws them plainly.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    #region Enumerations

    public enum AntiAliasingStyles { None = 0, Text = 1, Graphics = 2, All = 3 }

    public enum ChartColorPalette { None, Bright, Grayscale, Excel, Light, Pastel, EarthTones, SemiTransparent, Berry, Chocolate, Fire, SeaGreen, BrightPastel }

    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }

    public enum DateTimeIntervalType { Auto, Number, Years, Months, Weeks, Days, Hours, Minutes, Seconds, Milliseconds, NotSet }

    public enum Docking { Top, Right, Bottom, Left }

    public enum MarkerStyle { None, Square, Circle, Diamond, Triangle, Cross, Star4, Star5, Star6, Star10 }

    /// <summary>
    /// Only some chart types exist in this stub; those present keep the chart control's numeric
    /// values.
    /// </summary>
    public enum SeriesChartType { Point = 0, FastPoint = 1, Line = 3, FastLine = 6, Column = 10, Polar = 26 }

    #endregion

    #region Chart

    /// <summary>
    /// The chart: a control holding chart areas (stacked top to bottom), series drawn in them and
    /// legends. A click in an area whose X cursor is user-enabled moves the cursor and raises
    /// CursorPositionChanging/CursorPositionChanged; dragging selects a range, which zooms the
    /// view when the axis is zoomable.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        private int m_SuspendCount;
        private bool m_bInitializing;
        private ChartArea m_MouseArea;
        private double m_MouseDownValue = double.NaN;
        // The drawn picture is kept and only drawn again after a change, so a repaint that the
        // window system asks for (say a control moved over the chart) does not raise PostPaint.
        private Bitmap m_Picture;
        private bool m_bDirty = true;

        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            Legends = new LegendCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.White;
        }

        public ChartAreaCollection ChartAreas { get; private set; }
        public SeriesCollection Series { get; private set; }
        public LegendCollection Legends { get; private set; }
        public AntiAliasingStyles AntiAliasing { get; set; } = AntiAliasingStyles.All;
        public ChartColorPalette Palette { get; set; } = ChartColorPalette.BrightPastel;
        public int BorderlineWidth { get; set; } = 1;

        public event EventHandler<CursorEventArgs> CursorPositionChanging;
        public event EventHandler<CursorEventArgs> CursorPositionChanged;
        public event EventHandler<ChartPaintEventArgs> PostPaint;

        public void BeginInit()
        {
            m_bInitializing = true;
        }

        public void EndInit()
        {
            m_bInitializing = false;
            RequestRedraw();
        }

        internal void SuspendDrawing()
        {
            m_SuspendCount++;
        }

        internal void ResumeDrawing()
        {
            if (m_SuspendCount > 0)
                m_SuspendCount--;
            RequestRedraw();
        }

        /// <summary>Counts changes, so cached automatic axis ranges know when to work again.</summary>
        internal int Version { get; private set; }

        internal void RequestRedraw()
        {
            Version++;
            m_bDirty = true;
            if (m_SuspendCount == 0 && !m_bInitializing)
                Invalidate();
        }

        /// <summary>The area a series belongs to: by name, else the first area.</summary>
        internal ChartArea AreaOf(Series s)
        {
            if (ChartAreas.Count == 0)
                return null;
            if (!string.IsNullOrEmpty(s.ChartArea))
            {
                foreach (ChartArea a in ChartAreas)
                    if (a.Name == s.ChartArea)
                        return a;
            }
            return ChartAreas[0];
        }

        internal IEnumerable<Series> SeriesIn(ChartArea area)
        {
            foreach (Series s in Series)
                if (AreaOf(s) == area)
                    yield return s;
        }

        #region Layout

        private List<Series> LegendItems()
        {
            var items = new List<Series>();
            if (Legends.Count == 0)
                return items;
            foreach (Series s in Series)
                if (s.Enabled && s.IsVisibleInLegend)
                    items.Add(s);
            return items;
        }

        private int LegendHeight(List<Series> items, int width)
        {
            if (items.Count == 0 || !Legends[0].Enabled)
                return 0;
            int perRow = Math.Max(1, width / LegendItemWidth);
            int rows = (items.Count + perRow - 1) / perRow;
            return rows * 16 + 4;
        }

        private const int LegendItemWidth = 130;

        /// <summary>
        /// Splits the client area between the visible chart areas (top to bottom) and the legend,
        /// and stores each area's element position (percent) and plot rectangle (pixels).
        /// </summary>
        internal void LayoutAreas(List<Series> legendItems)
        {
            int w = Math.Max(1, ClientSize.Width);
            int h = Math.Max(1, ClientSize.Height);
            int legendH = LegendHeight(legendItems, w);
            var visible = new List<ChartArea>();
            foreach (ChartArea a in ChartAreas)
                if (a.Visible)
                    visible.Add(a);
            if (visible.Count == 0)
                return;
            float areaH = (float)(h - legendH) / visible.Count;
            for (int i = 0; i < visible.Count; i++)
            {
                var a = visible[i];
                var outer = new RectangleF(0, i * areaH, w, areaH);
                // Position is overwritten at every layout, even when Auto is false, so a position
                // set by hand is ignored here; the chart control keeps a manual position.
                a.Position.Set(outer.X * 100f / w, outer.Y * 100f / h, outer.Width * 100f / w, outer.Height * 100f / h);
                bool polar = a.IsPolar;
                float left = polar ? 10 : 60, right = 10, top = 10, bottom = a.AxisX.LabelStyle.Enabled && !polar ? 20 : 10;
                a.PlotRect = new RectangleF(outer.X + left, outer.Y + top,
                    Math.Max(1, outer.Width - left - right), Math.Max(1, outer.Height - top - bottom));
                a.AxisX.CheckAutoRange();
                a.AxisY.CheckAutoRange();
            }
        }

        #endregion

        #region Painting

        protected override void OnResize(EventArgs e)
        {
            m_bDirty = true;
            base.OnResize(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Picture != null)
            {
                m_Picture.Dispose();
                m_Picture = null;
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int w = Math.Max(1, ClientSize.Width), h = Math.Max(1, ClientSize.Height);
            if (m_bDirty || m_Picture == null || m_Picture.Width != w || m_Picture.Height != h)
            {
                if (m_Picture == null || m_Picture.Width != w || m_Picture.Height != h)
                {
                    m_Picture?.Dispose();
                    m_Picture = new Bitmap(w, h);
                }
                m_bDirty = false;
                using (Graphics pg = Graphics.FromImage(m_Picture))
                {
                    // A background that is not fully opaque is painted white in this stub, unlike
                    // the chart control, which can let a transparent chart show what lies behind
                    // it.
                    pg.Clear(BackColor.A == 255 ? BackColor : Color.White);
                    DrawPicture(pg);
                }
            }
            e.Graphics.DrawImageUnscaled(m_Picture, 0, 0);
        }

        /// <summary>Draws areas, series, cursors and legend, then raises PostPaint per area and for the chart.</summary>
        private void DrawPicture(Graphics g)
        {
            // Any setting but None turns on smoothing for lines and shapes only, and text
            // rendering is left as it is; the chart control treats the Text and Graphics flags
            // separately.
            if (AntiAliasing != AntiAliasingStyles.None)
                g.SmoothingMode = SmoothingMode.AntiAlias;

            var legendItems = LegendItems();
            LayoutAreas(legendItems);

            int colorIndex = 0;
            foreach (ChartArea area in ChartAreas)
            {
                if (!area.Visible)
                    continue;
                if (area.IsPolar)
                    DrawPolarArea(g, area, ref colorIndex);
                else
                    DrawXYArea(g, area, ref colorIndex);
            }

            DrawLegend(g, legendItems);

            var cg = new ChartGraphics(this, g);
            foreach (ChartArea area in ChartAreas)
            {
                if (area.Visible)
                    OnPostPaint(new ChartPaintEventArgs(this, area, cg));
            }
            OnPostPaint(new ChartPaintEventArgs(this, this, cg));
        }

        protected virtual void OnPostPaint(ChartPaintEventArgs e)
        {
            PostPaint?.Invoke(this, e);
        }

        internal Color ColorOf(Series s, ref int colorIndex)
        {
            if (!s.Color.IsEmpty)
                return s.Color;
            // The Palette property is ignored here, so series without a colour always cycle
            // through these six; the chart control takes such colours from the chosen palette.
            Color[] palette = { Color.SeaGreen, Color.MediumAquamarine, Color.SteelBlue, Color.DarkCyan, Color.CadetBlue, Color.DarkSeaGreen };
            return palette[(colorIndex++) % palette.Length];
        }

        private static DashStyle ToDash(ChartDashStyle s)
        {
            switch (s)
            {
                case ChartDashStyle.Dash: return DashStyle.Dash;
                case ChartDashStyle.DashDot: return DashStyle.DashDot;
                case ChartDashStyle.DashDotDot: return DashStyle.DashDotDot;
                case ChartDashStyle.Dot: return DashStyle.Dot;
                default: return DashStyle.Solid;
            }
        }

        private void DrawXYArea(Graphics g, ChartArea area, ref int colorIndex)
        {
            RectangleF plot = area.PlotRect;
            using (var back = new SolidBrush(area.BackColor.IsEmpty ? Color.White : area.BackColor))
                g.FillRectangle(back, plot);

            double xMin, xMax, yMin, yMax;
            area.AxisX.GetViewRange(out xMin, out xMax);
            area.AxisY.GetViewRange(out yMin, out yMax);

            // Selection band and axis text
            Cursor cur = area.CursorX;
            if (!double.IsNaN(cur.SelectionStart) && !double.IsNaN(cur.SelectionEnd) && cur.SelectionStart != cur.SelectionEnd)
            {
                float x1 = area.AxisX.ValueToPixel(Math.Min(cur.SelectionStart, cur.SelectionEnd));
                float x2 = area.AxisX.ValueToPixel(Math.Max(cur.SelectionStart, cur.SelectionEnd));
                x1 = Math.Max(x1, plot.Left);
                x2 = Math.Min(x2, plot.Right);
                if (x2 > x1)
                    using (var sel = new SolidBrush(cur.SelectionColor))
                        g.FillRectangle(sel, x1, plot.Top, x2 - x1, plot.Height);
            }

            // Only the minimum and maximum of each axis are written in this stub, with no grid
            // lines, tick marks, interval labels or strip lines, all of which the chart control
            // draws.
            using (var font = new Font(FontFamily.GenericSansSerif, 7f))
            {
                g.DrawString(FormatValue(yMax), font, Brushes.Black, plot.Left - 58, plot.Top - 2);
                g.DrawString(FormatValue(yMin), font, Brushes.Black, plot.Left - 58, plot.Bottom - 10);
                if (!string.IsNullOrEmpty(area.AxisY.Title))
                    g.DrawString(area.AxisY.Title, font, Brushes.Black, plot.Left - 58, plot.Top + plot.Height / 2 - 5);
                if (area.AxisX.LabelStyle.Enabled)
                {
                    g.DrawString(FormatValue(xMin), font, Brushes.Black, plot.Left, plot.Bottom + 2);
                    string sMax = FormatValue(xMax);
                    g.DrawString(sMax, font, Brushes.Black, plot.Right - g.MeasureString(sMax, font).Width, plot.Bottom + 2);
                }
            }

            // Zero line
            if (yMin < 0 && yMax > 0)
            {
                float y0 = area.AxisY.ValueToPixel(0);
                g.DrawLine(Pens.LightGray, plot.Left, y0, plot.Right, y0);
            }

            Region oldClip = g.Clip;
            g.SetClip(plot);
            foreach (Series s in SeriesIn(area))
            {
                Color c = ColorOf(s, ref colorIndex);
                if (!s.Enabled || s.Points.Count == 0)
                    continue;
                using (var pen = new Pen(c, Math.Max(1, s.BorderWidth)))
                using (var brush = new SolidBrush(c))
                {
                    // Every chart type but Point and FastPoint, Column included, is drawn here as
                    // a joined line, while the chart control draws Column as bars.
                    bool line = s.ChartType != SeriesChartType.Point && s.ChartType != SeriesChartType.FastPoint;
                    DataPointCollection pts = s.Points;
                    bool indexed = pts.IsIndexed;
                    int first = 0, last = pts.Count - 1;
                    if (indexed)
                    {
                        // Indexed points sit at X = 1, 2, 3 ... so only the visible index range is walked.
                        first = Math.Max(0, (int)Math.Floor(xMin) - 2);
                        last = Math.Min(pts.Count - 1, (int)Math.Ceiling(xMax) + 1);
                    }
                    PointF prev = PointF.Empty;
                    bool havePrev = false;
                    // Point labels and IsValueShownAsLabel are never drawn in XY areas in this
                    // stub, unlike the chart control.
                    for (int i = first; i <= last; i++)
                    {
                        DataPoint p = pts[i];
                        double x = indexed ? i + 1 : p.XValue;
                        if (x < xMin - 1 || x > xMax + 1)
                        {
                            havePrev = false;
                            continue;
                        }
                        var pt = new PointF(area.AxisX.ValueToPixel(x), area.AxisY.ValueToPixel(p.YValues[0]));
                        if (line && havePrev)
                            g.DrawLine(pen, prev, pt);
                        if (!line || p.MarkerStyle != MarkerStyle.None)
                            DrawMarker(g, brush, pt, p.MarkerStyle == MarkerStyle.None ? MarkerStyle.Circle : p.MarkerStyle, Math.Max(2, s.MarkerSize));
                        prev = pt;
                        havePrev = true;
                    }
                }
            }

            // The X cursor line
            if (!double.IsNaN(cur.Position) && cur.Position >= xMin && cur.Position <= xMax)
            {
                float x = area.AxisX.ValueToPixel(cur.Position);
                using (var pen = new Pen(cur.LineColor, Math.Max(1, cur.LineWidth)))
                {
                    pen.DashStyle = ToDash(cur.LineDashStyle);
                    g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
                }
            }
            g.Clip = oldClip;
            g.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);
        }

        /// <summary>
        /// Polar areas: X is the angle in degrees, clockwise from the top turned by AxisX.Crossing;
        /// Y is the radius from the centre. Consecutive points of a series are joined.
        /// </summary>
        private void DrawPolarArea(Graphics g, ChartArea area, ref int colorIndex)
        {
            RectangleF plot = area.PlotRect;
            float radius = Math.Min(plot.Width, plot.Height) / 2 - 4;
            var centre = new PointF(plot.Left + plot.Width / 2, plot.Top + plot.Height / 2);
            using (var back = new SolidBrush(area.BackColor.IsEmpty ? Color.White : area.BackColor))
                g.FillEllipse(back, centre.X - radius, centre.Y - radius, 2 * radius, 2 * radius);
            g.DrawEllipse(Pens.Gray, centre.X - radius, centre.Y - radius, 2 * radius, 2 * radius);
            g.DrawEllipse(Pens.LightGray, centre.X - radius / 2, centre.Y - radius / 2, radius, radius);

            double rMin, rMax;
            area.AxisY.GetViewRange(out rMin, out rMax);
            double turn = double.IsNaN(area.AxisX.Crossing) ? 0 : area.AxisX.Crossing;

            using (var font = new Font(FontFamily.GenericSansSerif, 7f))
            {
                for (int deg = 0; deg < 360; deg += 30)
                {
                    PointF edge = PolarPoint(centre, radius, deg + turn, 1);
                    g.DrawLine(Pens.LightGray, centre, edge);
                    PointF lbl = PolarPoint(centre, radius + 1, deg + turn, 1);
                    g.DrawString(deg.ToString(), font, Brushes.Gray, lbl.X - 8, lbl.Y - 6);
                }
                g.DrawString(FormatValue(rMax), font, Brushes.Black, centre.X + 2, centre.Y - radius);

                foreach (Series s in SeriesIn(area))
                {
                    Color c = ColorOf(s, ref colorIndex);
                    if (!s.Enabled)
                        continue;
                    using (var pen = new Pen(c, Math.Max(1, s.BorderWidth)))
                    using (var brush = new SolidBrush(c))
                    {
                        PointF prev = PointF.Empty;
                        for (int i = 0; i < s.Points.Count; i++)
                        {
                            DataPoint p = s.Points[i];
                            double frac = rMax > rMin ? (p.YValues[0] - rMin) / (rMax - rMin) : 0;
                            PointF pt = PolarPoint(centre, radius, p.XValue + turn, frac);
                            if (i > 0)
                                g.DrawLine(pen, prev, pt);
                            if (p.MarkerStyle != MarkerStyle.None)
                                DrawMarker(g, brush, pt, p.MarkerStyle, Math.Max(2, s.MarkerSize));
                            // Labels take the series colour in this stub, not the series'
                            // LabelForeColor as in the chart control.
                            if (!string.IsNullOrEmpty(p.Label))
                                g.DrawString(p.Label, font, brush, pt.X + 3, pt.Y + 3);
                            else if (s.IsValueShownAsLabel)
                                g.DrawString(FormatValue(p.YValues[0]), font, brush, pt.X + 3, pt.Y + 3);
                            prev = pt;
                        }
                    }
                }
            }
        }

        private static PointF PolarPoint(PointF centre, float radius, double degrees, double frac)
        {
            double rad = degrees * Math.PI / 180.0;
            frac = Math.Max(0, Math.Min(1, frac));
            return new PointF((float)(centre.X + radius * frac * Math.Sin(rad)), (float)(centre.Y - radius * frac * Math.Cos(rad)));
        }

        private static void DrawMarker(Graphics g, Brush brush, PointF pt, MarkerStyle style, int size)
        {
            float h = size / 2f;
            switch (style)
            {
                case MarkerStyle.Triangle:
                    g.FillPolygon(brush, new[] { new PointF(pt.X, pt.Y - h), new PointF(pt.X + h, pt.Y + h), new PointF(pt.X - h, pt.Y + h) });
                    break;
                case MarkerStyle.Square:
                    g.FillRectangle(brush, pt.X - h, pt.Y - h, size, size);
                    break;
                case MarkerStyle.Diamond:
                    g.FillPolygon(brush, new[] { new PointF(pt.X, pt.Y - h), new PointF(pt.X + h, pt.Y), new PointF(pt.X, pt.Y + h), new PointF(pt.X - h, pt.Y) });
                    break;
                // Cross and the star styles fall through to a circle in this stub, while the chart
                // control draws each shape.
                default:
                    g.FillEllipse(brush, pt.X - h, pt.Y - h, size, size);
                    break;
            }
        }

        /// <summary>
        /// Only the first legend is drawn, always along the bottom with fixed-width items, whatever
        /// its Docking (default Right), IsEquallySpacedItems or each series' Legend says; the chart
        /// control docks the legend where Docking puts it.
        /// </summary>
        private void DrawLegend(Graphics g, List<Series> items)
        {
            if (items.Count == 0 || !Legends[0].Enabled)
                return;
            int w = Math.Max(1, ClientSize.Width);
            int top = ClientSize.Height - LegendHeight(items, w) + 2;
            int perRow = Math.Max(1, w / LegendItemWidth);
            int rowCount = Math.Min(perRow, items.Count);
            int left = Legends[0].Alignment == StringAlignment.Center ? (w - rowCount * LegendItemWidth) / 2 : 0;
            int colorIndex = 0;
            using (var font = new Font(FontFamily.GenericSansSerif, 7f))
            {
                for (int i = 0; i < items.Count; i++)
                {
                    Series s = items[i];
                    int x = left + (i % perRow) * LegendItemWidth;
                    int y = top + (i / perRow) * 16;
                    using (var brush = new SolidBrush(ColorOf(s, ref colorIndex)))
                        g.FillRectangle(brush, x + 2, y + 4, 14, 6);
                    g.DrawString(string.IsNullOrEmpty(s.LegendText) ? s.Name : s.LegendText, font, Brushes.Black, x + 20, y);
                }
            }
        }

        internal static string FormatValue(double v)
        {
            return double.IsNaN(v) ? "" : v.ToString("G5");
        }

        #endregion

        #region Mouse (cursor and selection)

        private ChartArea AreaAt(Point p)
        {
            foreach (ChartArea a in ChartAreas)
                if (a.Visible && !a.IsPolar && a.PlotRect.Contains(p))
                    return a;
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            ChartArea area = AreaAt(e.Location);
            if (area == null || (!area.CursorX.IsUserEnabled && !area.CursorX.IsUserSelectionEnabled))
                return;
            m_MouseArea = area;
            m_MouseDownValue = area.CursorX.Snap(area.AxisX.PixelToValue(e.X));
            if (area.CursorX.IsUserSelectionEnabled)
            {
                area.CursorX.SelectionStart = m_MouseDownValue;
                area.CursorX.SelectionEnd = m_MouseDownValue;
            }
            MoveCursor(area, m_MouseDownValue);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_MouseArea == null || e.Button != MouseButtons.Left)
                return;
            double v = m_MouseArea.CursorX.Snap(m_MouseArea.AxisX.PixelToValue(e.X));
            if (m_MouseArea.CursorX.IsUserSelectionEnabled)
            {
                m_MouseArea.CursorX.SelectionEnd = v;
                RequestRedraw();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ChartArea area = m_MouseArea;
            m_MouseArea = null;
            if (area == null)
                return;
            Cursor cur = area.CursorX;
            // The zoom is set directly on Position and Size here, with no zoom history and no
            // AxisViewChanging or AxisViewChanged events, both of which the chart control's user
            // zoom keeps and raises.
            if (cur.IsUserSelectionEnabled && area.AxisX.ScaleView.Zoomable
                && !double.IsNaN(cur.SelectionStart) && !double.IsNaN(cur.SelectionEnd) && cur.SelectionStart != cur.SelectionEnd)
            {
                // A dragged range zooms the X view to it, as the chart control does.
                area.AxisX.ScaleView.Position = Math.Min(cur.SelectionStart, cur.SelectionEnd);
                area.AxisX.ScaleView.Size = Math.Abs(cur.SelectionEnd - cur.SelectionStart);
                cur.SelectionStart = double.NaN;
                cur.SelectionEnd = double.NaN;
            }
            RequestRedraw();
        }

        /// <summary>Moves the X cursor of an area (and of the areas aligned with it) the way a user click does, raising both events.</summary>
        private void MoveCursor(ChartArea area, double value)
        {
            var args = new CursorEventArgs(area, area.AxisX, value);
            CursorPositionChanging?.Invoke(this, args);
            area.CursorX.Position = args.NewPosition;
            // Aligned areas share the cursor.
            foreach (ChartArea a in ChartAreas)
                if (area.IsAlignedWith(a))
                    a.CursorX.Position = args.NewPosition;
            CursorPositionChanged?.Invoke(this, args);
            RequestRedraw();
        }

        #endregion
    }

    #endregion

    #region Chart elements

    public class ElementPosition
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public bool Auto { get; set; } = true;

        internal void Set(float x, float y, float w, float h)
        {
            X = x; Y = y; Width = w; Height = h;
        }
    }

    public class ChartArea3DStyle
    {
        public int Inclination { get; set; } = 30;
    }

    public class ChartArea
    {
        public ChartArea()
        {
            AxisX = new Axis(this, true);
            AxisY = new Axis(this, false);
            CursorX = new Cursor(this);
            Position = new ElementPosition();
            Area3DStyle = new ChartArea3DStyle();
        }

        public ChartArea(string name) : this()
        {
            Name = name;
        }

        internal Chart Chart { get; set; }
        internal RectangleF PlotRect { get; set; }

        public string Name { get; set; } = "";
        public string AlignWithChartArea { get; set; } = "NotSet";
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Cursor CursorX { get; private set; }
        public ElementPosition Position { get; private set; }
        public ChartArea3DStyle Area3DStyle { get; private set; }
        public Color BackColor { get; set; } = Color.Empty;

        private bool m_bVisible = true;
        public bool Visible
        {
            get { return m_bVisible; }
            set { m_bVisible = value; Chart?.RequestRedraw(); }
        }

        /// <summary>
        /// Whether this area and another are aligned (either names the other in AlignWithChartArea).
        /// </summary>
        internal bool IsAlignedWith(ChartArea other)
        {
            return other != this && (AlignWithChartArea == other.Name || other.AlignWithChartArea == Name);
        }

        /// <summary>The area whose X view this one shows: the first of the areas aligned with it.</summary>
        internal ChartArea ViewMaster
        {
            get
            {
                if (Chart != null)
                {
                    foreach (ChartArea a in Chart.ChartAreas)
                        if (a == this || IsAlignedWith(a))
                            return a;
                }
                return this;
            }
        }

        internal bool IsPolar
        {
            get
            {
                if (Chart == null)
                    return false;
                foreach (Series s in Chart.SeriesIn(this))
                    if (s.ChartType == SeriesChartType.Polar)
                        return true;
                return false;
            }
        }
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public DateTimeIntervalType IntervalOffsetType { get; set; } = DateTimeIntervalType.Auto;
    }

    public class StripLine
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class StripLinesCollection : Collection<StripLine>
    {
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; } = true;
    }

    public class AxisScaleView
    {
        private readonly Axis m_Axis;
        private double m_Position = double.NaN;
        private double m_Size = double.NaN;

        internal AxisScaleView(Axis axis)
        {
            m_Axis = axis;
        }

        /// <summary>Start of the visible range; NaN when the axis is not zoomed.</summary>
        public double Position
        {
            get { return m_Position; }
            set { m_Position = value; m_Axis.Redraw(); }
        }

        /// <summary>Width of the visible range; NaN when the whole axis is shown.</summary>
        public double Size
        {
            get { return m_Size; }
            set { m_Size = value; m_Axis.Redraw(); }
        }

        public bool Zoomable { get; set; } = true;
        public DateTimeIntervalType SizeType { get; set; } = DateTimeIntervalType.Auto;
    }

    public class Axis
    {
        private readonly ChartArea m_Area;
        private readonly bool m_bIsX;
        private double m_Minimum = double.NaN;
        private double m_Maximum = double.NaN;
        private double m_AutoMin = double.NaN;
        private double m_AutoMax = double.NaN;
        private int m_AutoVersion = -1;

        internal Axis(ChartArea area, bool isX)
        {
            m_Area = area;
            m_bIsX = isX;
            ScaleView = new AxisScaleView(this);
            ScrollBar = new AxisScrollBar();
            LabelStyle = new LabelStyle();
            StripLines = new StripLinesCollection();
        }

        public AxisScaleView ScaleView { get; private set; }
        /// <summary>
        /// No scroll bar is ever drawn in this stub, whereas the chart control shows one on a
        /// zoomed axis when its ScrollBar is enabled.
        /// </summary>
        public AxisScrollBar ScrollBar { get; private set; }
        public LabelStyle LabelStyle { get; set; }
        public StripLinesCollection StripLines { get; private set; }
        public string Title { get; set; } = "";
        public DateTimeIntervalType IntervalOffsetType { get; set; } = DateTimeIntervalType.Auto;
        public bool IsStartedFromZero { get; set; } = true;
        public double Crossing { get; set; } = double.NaN;

        /// <summary>Lower end of the axis: the value set, else the one worked out from the data.</summary>
        public double Minimum
        {
            get
            {
                if (!double.IsNaN(m_Minimum))
                    return m_Minimum;
                CheckAutoRange();
                return m_AutoMin;
            }
            set { m_Minimum = value; Redraw(); }
        }

        /// <summary>Upper end of the axis: the value set, else the one worked out from the data.</summary>
        public double Maximum
        {
            get
            {
                if (!double.IsNaN(m_Maximum))
                    return m_Maximum;
                CheckAutoRange();
                return m_AutoMax;
            }
            set { m_Maximum = value; Redraw(); }
        }

        internal void CheckAutoRange()
        {
            if (double.IsNaN(m_AutoMin) || m_Area.Chart == null || m_AutoVersion != m_Area.Chart.Version)
                CacheAutoRange();
        }

        internal void Redraw()
        {
            m_Area.Chart?.RequestRedraw();
        }

        /// <summary>
        /// Works out the automatic range from the enabled series of the area (X: point X values or
        /// indices; Y: the first Y value), rounded out to a whole step and, when IsStartedFromZero,
        /// stretched to take in zero.
        /// </summary>
        internal void CacheAutoRange()
        {
            double min = double.MaxValue, max = double.MinValue;
            bool any = false;
            if (m_Area.Chart != null)
            {
                foreach (Series s in m_Area.Chart.SeriesIn(m_Area))
                {
                    if (!s.Enabled)
                        continue;
                    DataPointCollection pts = s.Points;
                    bool indexed = pts.IsIndexed;
                    for (int i = 0; i < pts.Count; i++)
                    {
                        double v = m_bIsX ? (indexed ? i + 1 : pts[i].XValue) : pts[i].YValues[0];
                        if (double.IsNaN(v) || double.IsInfinity(v))
                            continue;
                        if (v < min) min = v;
                        if (v > max) max = v;
                        any = true;
                    }
                }
            }
            if (!any)
            {
                min = 0;
                max = m_bIsX ? 1 : 100;
            }
            if (IsStartedFromZero)
            {
                if (min > 0) min = 0;
                if (max < 0) max = 0;
            }
            if (min == max)
                max = min + 1;
            double step = NiceStep((max - min) / 5.0);
            m_AutoVersion = m_Area.Chart != null ? m_Area.Chart.Version : -1;
            m_AutoMin = Math.Floor(min / step) * step;
            m_AutoMax = Math.Ceiling(max / step) * step;
        }

        private static double NiceStep(double raw)
        {
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / mag;
            double nice = f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10;
            return nice * mag;
        }

        /// <summary>The range shown: the scale view when it has a size, else the whole axis.</summary>
        internal void GetViewRange(out double min, out double max)
        {
            min = Minimum;
            max = Maximum;
            // Aligned areas show the same X view (that of the first of them).
            AxisScaleView view = m_bIsX ? m_Area.ViewMaster.AxisX.ScaleView : ScaleView;
            if (!double.IsNaN(view.Size) && view.Size > 0)
            {
                double pos = double.IsNaN(view.Position) ? min : view.Position;
                min = pos;
                max = pos + view.Size;
            }
            if (!(max > min))
                max = min + 1;
        }

        internal float ValueToPixel(double value)
        {
            double min, max;
            GetViewRange(out min, out max);
            RectangleF r = m_Area.PlotRect;
            double f = (value - min) / (max - min);
            if (m_bIsX)
                return (float)(r.Left + f * r.Width);
            return (float)(r.Bottom - f * r.Height);
        }

        internal double PixelToValue(double pixel)
        {
            double min, max;
            GetViewRange(out min, out max);
            RectangleF r = m_Area.PlotRect;
            double f = m_bIsX ? (pixel - r.Left) / r.Width : (r.Bottom - pixel) / r.Height;
            return min + f * (max - min);
        }

        /// <summary>Position of an axis value in percent of the chart (0 to 100), as the chart reports it.</summary>
        public double ValueToPosition(double axisValue)
        {
            Chart chart = m_Area.Chart;
            if (chart == null)
                return double.NaN;
            if (m_Area.PlotRect.IsEmpty)
                chart.LayoutAreas(new List<Series>());
            double px = ValueToPixel(axisValue);
            double size = m_bIsX ? chart.ClientSize.Width : chart.ClientSize.Height;
            return size > 0 ? px * 100.0 / size : 0;
        }
    }

    public class Cursor
    {
        private readonly ChartArea m_Area;
        private double m_Position = double.NaN;

        internal Cursor(ChartArea area)
        {
            m_Area = area;
        }

        public double Position
        {
            get { return m_Position; }
            set { m_Position = value; m_Area.Chart?.RequestRedraw(); }
        }

        public double SelectionStart { get; set; } = double.NaN;
        public double SelectionEnd { get; set; } = double.NaN;
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; } = Color.Red;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public int LineWidth { get; set; } = 1;
        public Color SelectionColor { get; set; } = Color.LightGray;
        public double Interval { get; set; } = 1;
        public DateTimeIntervalType IntervalType { get; set; } = DateTimeIntervalType.Auto;
        public DateTimeIntervalType IntervalOffsetType { get; set; } = DateTimeIntervalType.Auto;

        /// <summary>Rounds a value to the cursor interval.</summary>
        internal double Snap(double value)
        {
            return Interval > 0 ? Math.Round(value / Interval) * Interval : value;
        }
    }

    public class Legend
    {
        public Legend()
        {
        }

        public Legend(string name)
        {
            Name = name;
        }

        public string Name { get; set; } = "";
        public bool Enabled { get; set; } = true;
        public StringAlignment Alignment { get; set; } = StringAlignment.Near;
        public Docking Docking { get; set; } = Docking.Right;
        public bool IsEquallySpacedItems { get; set; }
    }

    public class Series
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public Series(string name) : this()
        {
            Name = name;
        }

        internal Chart Chart { get; set; }

        public string Name { get; set; } = "";
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public DataPointCollection Points { get; private set; }
        public Color BackImageTransparentColor { get; set; } = Color.Empty;
        public Color BackSecondaryColor { get; set; } = Color.Empty;
        public Color LabelForeColor { get; set; } = Color.Black;
        public string LegendText { get; set; } = "";
        public bool IsVisibleInLegend { get; set; } = true;
        public bool IsValueShownAsLabel { get; set; }
        public int BorderWidth { get; set; } = 1;
        public int MarkerSize { get; set; } = 5;
        public MarkerStyle MarkerStyle { get; set; } = MarkerStyle.None;

        private SeriesChartType m_ChartType = SeriesChartType.Column;
        public SeriesChartType ChartType
        {
            get { return m_ChartType; }
            set { m_ChartType = value; Chart?.RequestRedraw(); }
        }

        private Color m_Color = Color.Empty;
        public Color Color
        {
            get { return m_Color; }
            set { m_Color = value; Chart?.RequestRedraw(); }
        }

        private bool m_bEnabled = true;
        public bool Enabled
        {
            get { return m_bEnabled; }
            set { m_bEnabled = value; Chart?.RequestRedraw(); }
        }
    }

    public class DataPoint
    {
        private MarkerStyle? m_MarkerStyle;

        public DataPoint()
        {
            YValues = new double[] { 0 };
        }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }

        internal Series Series { get; set; }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string Label { get; set; } = "";

        /// <summary>The point's own marker, else the series' marker.</summary>
        public MarkerStyle MarkerStyle
        {
            get { return m_MarkerStyle ?? (Series != null ? Series.MarkerStyle : MarkerStyle.None); }
            set { m_MarkerStyle = value; }
        }
    }

    #endregion

    #region Collections

    /// <summary>Elements of a chart, reachable by index or by name.</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : class
    {
        internal readonly Chart m_Chart;

        internal ChartNamedElementCollection(Chart chart)
        {
            m_Chart = chart;
        }

        protected virtual string NameOf(T item)
        {
            return null;
        }

        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                    if (NameOf(item) == name)
                        return item;
                throw new ArgumentException(string.Format("A chart element with the name '{0}' could not be found in the '{1}'.", name, GetType().Name));
            }
        }

        public T FindByName(string name)
        {
            foreach (T item in this)
                if (NameOf(item) == name)
                    return item;
            return null;
        }

        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
                if (NameOf(this[i]) == name)
                    return i;
            return -1;
        }

        /// <summary>
        /// Names are not checked in this stub, so a second element with an existing name is kept
        /// and name lookups find the first one; the chart control throws ArgumentException when
        /// such an element is added.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            m_Chart?.RequestRedraw();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            m_Chart?.RequestRedraw();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            m_Chart?.RequestRedraw();
        }

        public void SuspendUpdates()
        {
            m_Chart?.SuspendDrawing();
        }

        public void ResumeUpdates()
        {
            m_Chart?.ResumeDrawing();
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart)
        {
        }

        protected override string NameOf(ChartArea item)
        {
            return item.Name;
        }

        protected override void InsertItem(int index, ChartArea item)
        {
            item.Chart = m_Chart;
            if (string.IsNullOrEmpty(item.Name))
                item.Name = "ChartArea" + (Count + 1);
            base.InsertItem(index, item);
        }

        public ChartArea Add(string name)
        {
            var area = new ChartArea(name);
            Add(area);
            return area;
        }
    }

    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
        internal LegendCollection(Chart chart) : base(chart)
        {
        }

        protected override string NameOf(Legend item)
        {
            return item.Name;
        }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart)
        {
        }

        protected override string NameOf(Series item)
        {
            return item.Name;
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Chart = m_Chart;
            if (string.IsNullOrEmpty(item.Name))
                item.Name = "Series" + (Count + 1);
            // A series without an area goes into the first one.
            if (string.IsNullOrEmpty(item.ChartArea) && m_Chart != null && m_Chart.ChartAreas.Count > 0)
                item.ChartArea = m_Chart.ChartAreas[0].Name;
            base.InsertItem(index, item);
        }

        public Series Add(string name)
        {
            var series = new Series(name);
            Add(series);
            return series;
        }
    }

    /// <summary>
    /// The points of a series. A series whose points all have X = 0 (added with AddY) is indexed:
    /// its points are drawn at X = 1, 2, 3 ...
    /// </summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series m_Series;
        private int m_NonZeroX;

        internal DataPointCollection(Series series)
        {
            m_Series = series;
        }

        internal bool IsIndexed
        {
            get { return m_NonZeroX == 0; }
        }

        public int AddY(double yValue)
        {
            Add(new DataPoint(0, yValue));
            return Count - 1;
        }

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        public void SuspendUpdates()
        {
            m_Series.Chart?.SuspendDrawing();
        }

        public void ResumeUpdates()
        {
            m_Series.Chart?.ResumeDrawing();
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            item.Series = m_Series;
            if (item.XValue != 0)
                m_NonZeroX++;
            base.InsertItem(index, item);
            m_Series.Chart?.RequestRedraw();
        }

        protected override void SetItem(int index, DataPoint item)
        {
            if (this[index].XValue != 0)
                m_NonZeroX--;
            item.Series = m_Series;
            if (item.XValue != 0)
                m_NonZeroX++;
            base.SetItem(index, item);
            m_Series.Chart?.RequestRedraw();
        }

        protected override void RemoveItem(int index)
        {
            if (this[index].XValue != 0)
                m_NonZeroX--;
            base.RemoveItem(index);
            m_Series.Chart?.RequestRedraw();
        }

        protected override void ClearItems()
        {
            m_NonZeroX = 0;
            base.ClearItems();
            m_Series.Chart?.RequestRedraw();
        }
    }

    #endregion

    #region Event arguments and paint helper

    public class CursorEventArgs : EventArgs
    {
        public CursorEventArgs(ChartArea chartArea, Axis axis, double newPosition)
        {
            ChartArea = chartArea;
            Axis = axis;
            NewPosition = newPosition;
        }

        public ChartArea ChartArea { get; private set; }
        public Axis Axis { get; private set; }
        public double NewPosition { get; set; }
    }

    /// <summary>Drawing surface given to PostPaint; positions are in percent of the chart.</summary>
    public class ChartGraphics
    {
        private readonly Chart m_Chart;

        internal ChartGraphics(Chart chart, Graphics g)
        {
            m_Chart = chart;
            Graphics = g;
        }

        public Graphics Graphics { get; set; }

        public PointF GetAbsolutePoint(PointF point)
        {
            return new PointF(point.X * m_Chart.ClientSize.Width / 100f, point.Y * m_Chart.ClientSize.Height / 100f);
        }
    }

    public class ChartPaintEventArgs : EventArgs
    {
        internal ChartPaintEventArgs(Chart chart, object chartElement, ChartGraphics chartGraphics)
        {
            Chart = chart;
            ChartElement = chartElement;
            ChartGraphics = chartGraphics;
        }

        public Chart Chart { get; private set; }
        public object ChartElement { get; private set; }
        public ChartGraphics ChartGraphics { get; private set; }
    }

    #endregion
}
