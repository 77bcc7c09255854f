using System.Drawing.Drawing2D;
using ZenriVel.Sequence.MotionEffects;
using SkiaSharp;

namespace ZenriVel.MotionEffectUI {
    internal sealed class MorphPointsUI : Panel {
        private enum DragMode {
            None,
            DrawingLine1,
            DrawingLine2,
            DraggingHandle
        }

        private readonly Point[] points;
        /// <summary>
        /// Rebuilt on every paint, in logical coordinates, so it always matches the labels last
        /// drawn.
        /// </summary>
        private readonly List<HitArea> hitAreas;
        /// <summary>
        /// Maps panel pixels back to logical coordinates; it stays null until the first paint.
        /// </summary>
        private Matrix? inverseTransform;
        private DragMode dragMode;
        /// <summary>
        /// Set on every left press, but read only while dragMode is DraggingHandle.
        /// </summary>
        private HitArea dragTarget;
        private Color line1Color;
        private Color line2Color;

        public MorphPointsUI() {
            points = new Point[4];
            hitAreas = new List<HitArea>();
            line1Color = Color.LimeGreen;
            line2Color = Color.Red;
            DoubleBuffered = true;
            ResizeRedraw = true;
            MinimumSize = new Size(150, 150);
            Dock = DockStyle.None;
            BorderStyle = BorderStyle.FixedSingle;
        }

        public event EventHandler<MorphPoints>? MorphPointsChanged;

        public Color Line1Color { get => line1Color; set => line1Color = value; }
        public Color Line2Color { get => line2Color; set => line2Color = value; }

        /// <summary>
        /// Built fresh from points on each read.
        /// </summary>
        public MorphPoints MorphPoints => new MorphPoints(ToSKPointI(points[0]), ToSKPointI(points[1]), ToSKPointI(points[2]), ToSKPointI(points[3]));

        private static Point ToPoint(SKPointI skPoint) {
            return new Point(skPoint.X, skPoint.Y);
        }

        private static SKPointI ToSKPointI(Point point) {
            return new SKPointI(point.X, point.Y);
        }

        public void SetMorphPoints(MorphPoints morphPoints) {
            points[0] = ToPoint(morphPoints.Line1A);
            points[1] = ToPoint(morphPoints.Line1B);
            points[2] = ToPoint(morphPoints.Line2C);
            points[3] = ToPoint(morphPoints.Line2D);
            Invalidate();
        }

        private void RaiseMorphPointsChanged() {
            MorphPointsChanged?.Invoke(this, MorphPoints);
        }

        protected override void OnPaint(PaintEventArgs paintEventArgs) {
            base.OnPaint(paintEventArgs);
            using Font font = new Font(Font.FontFamily, 6);
            // A translate added after the scale is applied first, so logical x maps to (x + 2) *
            // (Width - 10) / 100; with Width 210, x = 100 lands at 204 pixels, leaving a margin
            // for labels at the edges.
            paintEventArgs.Graphics.ScaleTransform((Width - 10) / 100f, (Height - 12) / 100f);
            paintEventArgs.Graphics.TranslateTransform(2.0f, 3.0f);
            // The previous matrix is disposed before being replaced; the inverted current
            // transform is what HitTest uses to turn mouse pixels into logical points.
            inverseTransform?.Dispose();
            inverseTransform = paintEventArgs.Graphics.Transform;
            inverseTransform.Invert();
            using Pen pen = new Pen(Color.DarkSlateGray) { DashStyle = DashStyle.Dot };
            // Dotted guides join A to D and B to E, showing which endpoints correspond.
            paintEventArgs.Graphics.DrawLine(pen, points[0], points[2]);
            paintEventArgs.Graphics.DrawLine(pen, points[1], points[3]);
            hitAreas.Clear();
            // Equal endpoints, as right after a press starts a line, get one combined label whose
            // hit area covers both indices, so dragging it moves both points together.
            if (points[0] == points[1]) {
                hitAreas.Add(new(DrawLabel(paintEventArgs.Graphics, "A&B", font, points[0], Line1Color), 0, 1));
            } else {
                using Pen line1Pen = new Pen(Line1Color, 5f);
                paintEventArgs.Graphics.DrawLine(line1Pen, points[0], points[1]);
                hitAreas.Add(new(DrawLabel(paintEventArgs.Graphics, "A", font, points[0], Line1Color), 0));
                hitAreas.Add(new(DrawLabel(paintEventArgs.Graphics, "B", font, points[1], Line1Color), 1));
            }
            if (points[2] == points[3]) {
                hitAreas.Add(new(DrawLabel(paintEventArgs.Graphics, "D&E", font, points[2], Line2Color), 2, 3));
            } else {
                using Pen line2Pen = new Pen(Line2Color, 5f);
                paintEventArgs.Graphics.DrawLine(line2Pen, points[2], points[3]);
                hitAreas.Add(new(DrawLabel(paintEventArgs.Graphics, "D", font, points[2], Line2Color), 2));
                hitAreas.Add(new(DrawLabel(paintEventArgs.Graphics, "E", font, points[3], Line2Color), 3));
            }
        }

        protected override void OnMouseMove(MouseEventArgs mouseEventArgs) {
            base.OnMouseMove(mouseEventArgs);
            (bool hovering, _, int actualX, int actualY) = HitTest(mouseEventArgs.Location);
            // While a line is being drawn only its second endpoint follows the mouse; the first
            // stays where the press happened.
            switch (dragMode) {
                case DragMode.DrawingLine1:
                    points[1] = new Point(actualX, actualY);
                    RaiseMorphPointsChanged();
                    Invalidate();
                    break;
                case DragMode.DrawingLine2:
                    points[3] = new Point(actualX, actualY);
                    RaiseMorphPointsChanged();
                    Invalidate();
                    break;
                case DragMode.DraggingHandle:
                    // MovePoints raises MorphPointsChanged itself.
                    MovePoints(dragTarget, actualX, actualY);
                    Invalidate();
                    break;
                default:
                    Cursor = hovering ? Cursors.Hand : Cursors.Default;
                    break;
            }
        }

        protected override void OnMouseDown(MouseEventArgs mouseEventArgs) {
            base.OnMouseDown(mouseEventArgs);
            // Any other button cancels a drag in progress.
            if (mouseEventArgs.Button != MouseButtons.Left) {
                dragMode = DragMode.None;
                return;
            }
            (bool hovering, HitArea details, int actualX, int actualY) = HitTest(mouseEventArgs.Location);
            // Holds the default HitArea when no label was hit; that value covers no point.
            dragTarget = details;
            if (hovering) {
                dragMode = DragMode.DraggingHandle;
                Cursor = Cursors.Hand;
            } else if (ModifierKeys == Keys.None) {
                dragMode = DragMode.DrawingLine1;
                Cursor = Cursors.Cross;
                // Both endpoints start at the press point, so the line has zero length and shows
                // one combined label until the mouse moves.
                points[0] = points[1] = new Point(actualX, actualY);
                RaiseMorphPointsChanged();
                Invalidate();
            } else if (ModifierKeys == Keys.Control) {
                dragMode = DragMode.DrawingLine2;
                Cursor = Cursors.Cross;
                points[2] = points[3] = new Point(actualX, actualY);
                RaiseMorphPointsChanged();
                Invalidate();
            } else {
                dragMode = DragMode.None;
            }
        }

        protected override void OnMouseUp(MouseEventArgs mouseEventArgs) {
            base.OnMouseUp(mouseEventArgs);
            EndDrag();
        }

        /// <summary>
        /// Leaving the panel ends the drag, so coming back with the button still held does not
        /// resume it.
        /// </summary>
        protected override void OnMouseLeave(EventArgs eventArgs) {
            base.OnMouseLeave(eventArgs);
            EndDrag();
        }

        private void EndDrag() {
            dragMode = DragMode.None;
            Cursor = Cursors.Default;
        }

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
            inverseTransform?.Dispose();
        }

        private (bool hovering, HitArea details, int actualX, int actualY) HitTest(Point location) {
            if (inverseTransform is null) {
                return (false, default, 0, 0);
            }
            PointF[] transformed = { location };
            inverseTransform.TransformPoints(transformed);
            // Convert.ToInt32 rounds to the nearest integer, and clamping keeps stored points
            // inside 0–100; the hit test below uses the unrounded, unclamped point.
            int x = Math.Clamp(Convert.ToInt32(transformed[0].X), 0, 100);
            int y = Math.Clamp(Convert.ToInt32(transformed[0].Y), 0, 100);
            foreach (HitArea hitArea in hitAreas) {
                if (hitArea.Bounds.Contains(transformed[0])) {
                    return (true, hitArea, x, y);
                }
            }
            return (false, default, x, y);
        }

        /// <summary>
        /// Draws the label with its box's top-left corner 4 left of and 5 above the point, and
        /// returns that box in logical coordinates to serve as the hit area.
        /// </summary>
        private static RectangleF DrawLabel(Graphics graphics, string text, Font font, Point location, Color color) {
            SizeF textSize = graphics.MeasureString(text, font);
            int left = location.X - 4;
            int top = location.Y - 5;
            RectangleF bounds = new RectangleF(left, top, textSize.Width, textSize.Height);
            graphics.FillRectangle(Brushes.WhiteSmoke, bounds);
            graphics.DrawString(text, font, Brushes.Black, left, top);
            using Pen pen = new Pen(color);
            graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width, bounds.Height);
            return bounds;
        }

        private void MovePoints(HitArea hitArea, int x, int y) {
            for (int index = 0; index < points.Length; index++) {
                if (hitArea.Includes(index)) {
                    points[index] = new Point(x, y);
                }
            }
            RaiseMorphPointsChanged();
        }

        /// <summary>
        /// Bit i of pointMask is set for each point index the label moves; for example, indices 2
        /// and 3 give 0b1100, which is 12.
        /// </summary>
        private readonly struct HitArea {
            private readonly int pointMask;
            private readonly RectangleF bounds;

            public HitArea(RectangleF bounds, int pointIndex) {
                this.bounds = bounds;
                pointMask = 1 << pointIndex;
            }

            public HitArea(RectangleF bounds, int firstPointIndex, int secondPointIndex) {
                this.bounds = bounds;
                pointMask = (1 << firstPointIndex) | (1 << secondPointIndex);
            }

            public RectangleF Bounds => bounds;

            public bool Includes(int pointIndex) {
                return (pointMask & (1 << pointIndex)) != 0;
            }
        }
    }
}
