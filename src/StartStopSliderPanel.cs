/*
 * Provides a horizontal WinForms slider with two thumbs that edit a start and an end fraction from
 * 0 to 1, shown as a green thumb above a track and a red thumb below it. A mouse press records the
 * pixel positions of both thumbs, each move adds the horizontal offset since the press and clamps
 * the result to the draggable width, and release or leaving the control ends the drag. While
 * locked, the end value is kept equal to the start and either thumb moves both. OnPaint computes
 * the track geometry that the hit tests then reuse, and ValueChanged fires on drags and lock
 * changes but not on SetPercentages or Init.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ZenriVel.MotionEffectUI
{
    [DesignerCategory("code")]
    [Obfuscation(Exclude = false, Feature = "preset(maximum)")]
    public sealed class StartStopSliderPanel : Panel
    {
        /// <summary>
        /// Track geometry is written by OnPaint and read by the hit tests, so hit testing follows
        /// the layout of the most recent paint.
        /// </summary>
        private int _trackThickness;
        private bool _dragEnd;
        private bool _dragStart;
        /// <summary>
        /// _endPixel, _lastX and _startPixel are snapshots taken at mouse-down, and a drag is
        /// measured from them rather than from the previous move.
        /// </summary>
        private int _endPixel;
        private int _lastX;
        private int _startPixel;
        private int _trackPos;
        /// <summary>
        /// Fractions of the draggable width, where 0 puts a thumb's left edge at the control's left
        /// edge.
        /// </summary>
        private double _valueStart;
        private double _valueEnd;
        private bool _locked;
        private int _thumbWidth;
        private int _halfThumbWidth;

        public StartStopSliderPanel() : base()
        {
            // Starts locked, so the end value follows the start until IsLocked is cleared.
            _locked = true;
            _thumbWidth = 7;
            _halfThumbWidth = _thumbWidth / 2;

            DoubleBuffered = true;

            SetStyle(ControlStyles.Selectable, true);

            // Indicate to the form that this control wants to be in its tab list
            TabStop = true;
        }

        [Category("Action")]
        [Description("Raised when the value of the ValueStart or ValueEnd property is changed")]
        public event EventHandler ValueChanged;

        public string StartLabel { get; set; }
        public string EndLabel { get; set; }

        public bool IsLocked
        {
            get => _locked;
            set
            {
                if ( _locked != value )
                {
                    _locked = value;
                    if ( _locked )
                    {
                        // Locking collapses the range onto the start value.
                        _valueEnd = _valueStart;
                    }
                    else
                    {
                        // Unlocking sends the end to the side away from where it was: with both at
                        // 0.3 the end becomes 1, and with both at 0.7 it becomes 0.
                        _valueEnd = _valueEnd > 0.5 ? 0 : 1;
                    }

                    OnValueChanged();
                    Invalidate();
                }
            }
        }

        [Category("Appearance")]
        [DefaultValue( 7 )]
        [Description("Width of draggable thumbs")]
        public int ThumbWidth
        {
            get => _thumbWidth;
            set
            {
                // The half width rounds down, so a width of 7 gives 3 and the track is inset 3
                // pixels on each side.
                _thumbWidth = value;
                _halfThumbWidth = _thumbWidth / 2;
                Invalidate();
            }
        }

        /// <summary>
        /// For example, a 7-pixel thumb on a 107-pixel control leaves 107 - 6 = 101 pixels of
        /// travel.
        /// </summary>
        private int DraggableWidth => Width - ( _halfThumbWidth * 2 );

        /// <summary>
        /// The cast truncates, so 0.5 on a 101-pixel travel gives pixel 50.
        /// </summary>
        private int EndPosition => (int)( _valueEnd * DraggableWidth );

        private int StartPosition => (int)( _valueStart * DraggableWidth );

        public void GetPercentages(out double valueStart, out double valueEnd)
        {
            valueStart = _valueStart;
            valueEnd = _valueEnd;
        }

        /// <summary>
        /// Repaints but raises no ValueChanged, and while locked the passed end value is ignored.
        /// </summary>
        public void SetPercentages(double valueStart, double valueEnd)
        {
            _valueStart = valueStart;
            _valueEnd = IsLocked ? _valueStart : valueEnd;

            Invalidate();
        }

        /// <summary>
        /// Sets the lock field directly, skipping the IsLocked setter's end-value adjustment and
        /// its event, then applies the values under the new lock state.
        /// </summary>
        public void Init(bool locked, double valueStart, double valueEnd)
        {
            _locked = locked;
            SetPercentages(valueStart, valueEnd);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Claiming the arrow keys, with or without Shift, stops them being used to move focus
            // elsewhere, so they arrive as key events on this control.
            switch ( keyData )
            {
                case Keys.Left:
                    return true;
                case Keys.Right:
                    return true;
                case Keys.Shift | Keys.Left:
                    return true;
                case Keys.Shift | Keys.Right:
                    return true;

                default:
                    return base.IsInputKey(keyData);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            // Repaints so the focus rectangle appears or disappears.
            Invalidate();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            Invalidate();
            base.OnLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Taking focus on any click also triggers OnEnter and its repaint.
            Focus();

            if ( e.Button == MouseButtons.Left )
            {
                // A locked slider sets both drag flags whichever thumb is pressed.
                if ( IsInStartThumb(e.Location) )
                {
                    _dragStart = true;
                    if ( IsLocked )
                    {
                        _dragEnd = true;
                    }

                    Invalidate();
                }
                else if ( IsInEndThumb(e.Location) )
                {
                    _dragEnd = true;
                    if ( IsLocked )
                    {
                        _dragStart = true;
                    }

                    Invalidate();
                }

                // Recorded even when no thumb was hit; they only matter once a drag flag is set.
                _lastX = e.X;
                _startPixel = StartPosition;
                _endPixel = EndPosition;
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            EndDrag();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if ( _dragStart || _dragEnd )
            {
                // The offset is taken from the press point: with 100 pixels of travel and a start
                // of 0.3, _startPixel is 30, so moving 20 pixels right gives 50 / 100 = 0.5, and
                // moving 40 left clamps to 0.
                var delta = e.X - _lastX;
                var draggableWidth = DraggableWidth;

                if ( _dragStart )
                {
                    _valueStart = Math.Max(0, Math.Min(draggableWidth, _startPixel + delta)) / (double)DraggableWidth;
                }

                // The locked end is copied after the start has been updated, so both end up equal.
                if ( IsLocked )
                {
                    _valueEnd = _valueStart;
                }
                else if ( _dragEnd )
                {
                    _valueEnd = Math.Max(0, Math.Min(draggableWidth, _endPixel + delta)) / (double)DraggableWidth;
                }

                Invalidate();
                // Fires on every move during a drag, even when the clamped value did not change.
                OnValueChanged();
            }
            else if ( IsInStartThumb(e.Location) )
            {
                // The cursor only changes when not dragging; the comparison avoids reassigning it
                // on every move.
                if ( !Cursor.Equals(Cursors.Hand) )
                {
                    Cursor = Cursors.Hand;
                }
            }
            else if ( IsInEndThumb(e.Location) )
            {
                if ( !Cursor.Equals(Cursors.Hand) )
                {
                    Cursor = Cursors.Hand;
                }
            }
            else
            {
                if ( Cursor.Equals(Cursors.Hand) )
                {
                    Cursor = Cursors.Default;
                }
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            EndDrag();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Drawn before the height check, so the focus rectangle still shows on a control too
            // short for the slider.
            if ( Focused )
            {
                var focusRc = ClientRectangle;
                focusRc.Inflate(-2, -2);
                ControlPaint.DrawFocusRectangle(e.Graphics, focusRc);
            }

            if ( Height < 10 )
            {
                return;
            }

            // The track is 4 pixels thick, or 5 when Height is odd, so it stays centred.
            _trackThickness = 4 + Height % 2;
            // Example: Height 21 gives thickness 5 and _trackPos 7, so the track fills rows 8 to
            // 12, the start thumb rows 0 to 5 and the end thumb rows 15 to 20.
            _trackPos = ( Height - _trackThickness ) / 2 - 1;

            var pixelEnd = EndPosition;
            var pixelStart = StartPosition;

            var g = e.Graphics;

            // The track starts half a thumb in, so each thumb's centre sits over its value on the
            // track.
            g.FillRectangle(
                Enabled ? Brushes.LightSlateGray : Brushes.LightGray,
                _halfThumbWidth, _trackPos + 1, DraggableWidth, _trackThickness);

            // Both labels share this rectangle below the track, the start label left-aligned and
            // the end label right-aligned.
            var rc = new Rectangle(0, _trackPos + _trackThickness + 2, Width, _trackPos);
            if ( !string.IsNullOrEmpty(StartLabel) )
            {
                g.DrawString(StartLabel, Font, Enabled ? SystemBrushes.WindowText : SystemBrushes.GrayText, rc);
            }

            using ( var fmt = new StringFormat() )
            {
                fmt.Alignment = StringAlignment.Far;
                if ( !string.IsNullOrEmpty(EndLabel) )
                {
                    g.DrawString(EndLabel, Font, Enabled ? SystemBrushes.WindowText : SystemBrushes.GrayText, rc, fmt);
                }
            }

            // A thumb being dragged is drawn as an outline and an idle thumb as a filled block.
            if ( _dragStart )
            {
                g.DrawRectangle(Pens.Green, pixelStart, 0, ThumbWidth - 1, _trackPos - 2);
            }
            else
            {
                g.FillRectangle(Enabled ? Brushes.Green : Brushes.LightGray, pixelStart, 0, ThumbWidth, _trackPos - 1);
            }

            if ( _dragEnd )
            {
                g.DrawRectangle(Pens.Red, pixelEnd, _trackPos + _trackThickness + 3, ThumbWidth - 1, _trackPos - 2);
            }
            else
            {
                g.FillRectangle(Enabled ? Brushes.Red : Brushes.LightGray, pixelEnd, _trackPos + _trackThickness + 3,
                    ThumbWidth, _trackPos - 1);
            }

            // A disabled slider shows no blue range marker.
            if ( !Enabled )
            {
                return;
            }

            if ( IsLocked )
            {
                // Locked: one vertical line through the start thumb's centre marks the single
                // value.
                g.DrawLine(Pens.Blue, pixelStart + _halfThumbWidth, 1, pixelStart + _halfThumbWidth, Height - 2);
            }
            else
            {
                // Unlocked: the blue bar spans both thumb centres, whichever is further left, plus
                // one pixel, and short ticks join each thumb to the track.
                var start = Math.Min(pixelStart, pixelEnd) + _halfThumbWidth;
                var span = Math.Abs(pixelEnd - pixelStart) + 1;
                g.FillRectangle(Brushes.Blue, start, _trackPos + 1, span, _trackThickness);
                g.DrawLine(Pens.Green, pixelStart + _halfThumbWidth, _trackPos - 1, pixelStart + _halfThumbWidth, _trackPos + 1);
                g.DrawLine(Pens.Red, pixelEnd + _halfThumbWidth, _trackPos + _trackThickness, pixelEnd + _halfThumbWidth, _trackPos + _trackThickness + 2);
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            Invalidate();
            base.OnResize(eventargs);
        }

        private void EndDrag()
        {
            // Called from both mouse-up and mouse-leave, so moving out of the control also ends a
            // drag.
            if ( Cursor.Equals(Cursors.Hand) )
            {
                Cursor = Cursors.Default;
            }

            if ( _dragStart || _dragEnd )
            {
                _dragStart = false;
                _dragEnd = false;
                Invalidate();
            }
        }

        private void OnValueChanged()
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private bool IsInEndThumb(Point point)
        {
            var end = EndPosition;
            // The end thumb's hit area lies below the track and the start thumb's above it; both
            // include the pixel at position + ThumbWidth.
            return end <= point.X && point.X <= end + ThumbWidth && point.Y > _trackPos + _trackThickness;
        }

        private bool IsInStartThumb(Point point)
        {
            var start = StartPosition;
            return start <= point.X && point.X <= start + ThumbWidth && point.Y < _trackPos;
        }
    }
}
