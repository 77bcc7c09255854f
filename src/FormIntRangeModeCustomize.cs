/*
 * A dialog edits a StartStopSlider's start and end values, transition point and oscillation
 * frequency, writing each change straight back to the slider. The constructor copies the slider's
 * range and values into the controls, then attaches change handlers only to the inputs the
 * slider's mode uses. Each handler writes to the slider, calls UpdateStartStopParm to copy the
 * slider's values into a private ParmStartStop, and invalidates the preview panel. The panel's
 * Paint handler, DrawPreview, plots that parameter.
 */
namespace ZenriVel.MotionEffectUI
{
    /// <summary>
    /// Form for customizing the values of a slider's int range mode
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = false, Feature = "preset(maximum)")]
    public class FormIntRangeModeCustomize : ZenriVel.CommonControls.FormFixedDialog
    {
        private readonly ZenriVel.MotionEffectUI.StartStopSlider _slider;
        private readonly ZenriVel.Sequence.MotionEffects.ParmStartStop _startStopParm;
        private readonly ZenriVel.Sequence.MotionEffects.RenderParms _renderParms;
        /// <summary>
        /// The selected index of _comboBox2 is used directly as an index here, so both must keep
        /// five entries in the same order.
        /// </summary>
        private readonly double[] _frequencies;
        private System.ComponentModel.IContainer _components;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel3;
        private System.Windows.Forms.Label _label5;
        private System.Windows.Forms.Button _button2;
        private System.Windows.Forms.Label _label6;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel1;
        private ZenriVel.CommonControls.DoubleBufferedPanel _doubleBufferedPanel1;
        private System.Windows.Forms.Label _label1;
        private System.Windows.Forms.Label _label2;
        private System.Windows.Forms.Label _label9;
        private System.Windows.Forms.Label _label12;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel2;
        private System.Windows.Forms.Label _label8;
        private System.Windows.Forms.Label _label16;
        private System.Windows.Forms.Label _label11;
        private System.Windows.Forms.Label _label13;
        private System.Windows.Forms.NumericUpDown _numberBox1;
        private System.Windows.Forms.NumericUpDown _numberBox2;
        private System.Windows.Forms.ComboBox _comboBox1;
        private System.Windows.Forms.ComboBox _comboBox2;

        public FormIntRangeModeCustomize(ZenriVel.MotionEffectUI.StartStopSlider slider)
        {
            // The timing of this render context is reset in DrawPreview on every paint.
            _renderParms = new(1, 1);
            _frequencies = new[] { 5.0, 4.0, 2.0, 1.0, 0.5 };

            InitializeComponent();

            _slider = slider ?? throw new System.ArgumentNullException(ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(~-293121853 ^ 293121852));
            var transition = ZenriVel.Sequence.MotionEffects.IntRangeModes.GetTransition(slider.Mode);
            _label5.Text = transition.Name;
            _label6.Text = transition.Description;
            _label2.Text = _slider.Minimum.ToString(System.Globalization.CultureInfo.InvariantCulture);
            _label1.Text = _slider.Maximum.ToString(System.Globalization.CultureInfo.InvariantCulture);

            // The range is set before Value, because NumericUpDown throws for a value outside
            // Minimum..Maximum.
            _numberBox1.Minimum = _numberBox2.Minimum = _slider.Minimum;
            _numberBox1.Maximum = _numberBox2.Maximum = _slider.Maximum;

            _slider.GetValues( out var initialStart, out var initialEnd);
            _numberBox1.Value = initialStart;
            _numberBox2.Value = initialEnd;
            // The handler is attached only after the initial values are set, so loading them does
            // not write back to the slider.
            _numberBox1.ValueChanged += NumberBox_ValueChanged;

            _startStopParm = new(string.Empty, _slider.Minimum, _slider.Maximum, "", "", null, true);
            // Only this call passes the mode; UpdateStartStopParm later passes values only, so the
            // mode seeded here stays in effect.
            _startStopParm.Update(slider.Mode, initialStart, initialEnd, slider.TransitionPoint, slider.OscillationFrequency);
            // Solid uses a single value, so the end box is disabled and NumberBox_ValueChanged
            // makes it mirror the start box.
            if (slider.Mode == Sequence.MotionEffects.IntRangeMode.Solid)
            {
                _numberBox2.Enabled = false;
                _label16.Enabled = false;
            }
            else
                _numberBox2.ValueChanged += NumberBox_ValueChanged;


            // Maps the point to a tenth. For example, 0.35*10=3.5 rounds to even, giving 4; after
            // the clamp and the -1 that is index 3, which TransitionPoint_SelectedIndexChanged
            // turns back into 0.4.
            _comboBox1.SelectedIndex = System.Math.Clamp(System.Convert.ToInt32(slider.TransitionPoint*10), 1, 10) - 1;

            _comboBox2.SelectedIndex = FindFrequencyIndex(_slider.OscillationFrequency);


            // The handlers are attached after SelectedIndex is set, so the initial selection is
            // not written back.
            if (transition.UsesTransitionPoint)
                _comboBox1.SelectedIndexChanged += TransitionPoint_SelectedIndexChanged;
            else
            {
                _comboBox1.Visible = false;
                _label11.Enabled = false;
            }

            switch (slider.Mode)
            {
                case Sequence.MotionEffects.IntRangeMode.Oscillate:
                case Sequence.MotionEffects.IntRangeMode.Flash:
                case Sequence.MotionEffects.IntRangeMode.Ramp:
                    _comboBox2.SelectedIndexChanged += Frequency_SelectedIndexChanged;
                    break;
                default:
                    _comboBox2.Visible = false;
                    _label13.Enabled = false;
                    break;
            }

        }
        /// <summary>
        /// Returns the index of the closest entry in _frequencies. Because the comparison is
        /// strict, a tie keeps the earlier index: 3.0 is 1.0 away from both 4.0 and 2.0, so it
        /// returns 1.
        /// </summary>
        private int FindFrequencyIndex(double frequency) 
        {
            var retval = 0;
            for (var i = 1; i < _frequencies.Length; ++i)
            {
                if (System.Math.Abs(_frequencies[i] - frequency) < System.Math.Abs(_frequencies[retval] - frequency))
                    retval = i;
            }
            return retval;
        }

        private void DrawPreview(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            var width = _doubleBufferedPanel1.Width;
            var height = _doubleBufferedPanel1.Height;
            var bottom = height - 1;
            var range = _startStopParm.Maximum - _startStopParm.Minimum;

            var linePoints = new System.Collections.Generic.List<System.Drawing.Point>();
            // ZigZag is drawn from a formula: 8 sine cycles across the width under a half-sine
            // envelope, centred on the start/end average. With height 100, range 100, start 20 and
            // end 60, the amplitude is 20 pixels and the centre row is 99-40=59.
            if (_slider.Mode == Sequence.MotionEffects.IntRangeMode.ZigZag)
            {
                var amp = System.Convert.ToDouble(_startStopParm.EndValue-_startStopParm.StartValue)*height / range / 2;
                var avg = (_startStopParm.StartValue + _startStopParm.EndValue) / 2.0;
                var center = bottom - (avg - _startStopParm.Minimum) * height / range;
                
                for (var x = 0; x < width; ++x)
                {
                    var yLoc = (int)(center + amp*System.Math.Sin(System.Math.PI*x / width)*System.Math.Sin(System.Math.PI*2 *8*x / width));
                    linePoints.Add(new (x,yLoc));
                }
            }
            else
            {
                // Every other mode is sampled from the parameter at ticks 0..59, spreading the
                // samples evenly across the width.
                _renderParms.SetTiming(0, 60);
                var xInc = (double)width / 60;
                var xLoc = 0.0;
                for (var x = 0; x < 60; ++x)
                {
                    _renderParms.AbsoluteTick = x;
                    var yVal = _startStopParm.GetValue(_renderParms);
                    // Maps Minimum to the bottom row and Maximum to row 0.
                    var yLoc = bottom - (yVal-_startStopParm.Minimum) * bottom / range;
                    linePoints.Add(new(System.Convert.ToInt32(xLoc), yLoc));
                    xLoc += xInc;
                }
            }

            e.Graphics.DrawLines(System.Drawing.Pens.Blue, linePoints.ToArray());
        }

        /// <summary>
        /// Reads the values back from the slider rather than from the controls, so the preview
        /// shows what the slider holds.
        /// </summary>
        private void UpdateStartStopParm()
        {
            _slider.GetValues(out var start, out var end);
            _startStopParm.Update(start, end, _slider.TransitionPoint, _slider.OscillationFrequency);
            
        }
        private void NumberBox_ValueChanged(object sender, System.EventArgs e)
        {
            // This assignment does not re-enter the handler, because the end box's handler is not
            // attached while the box is disabled.
            if (!_numberBox2.Enabled)
                _numberBox2.Value = _numberBox1.Value;
            _slider.SetValues((int)_numberBox1.Value, (int)_numberBox2.Value);
            UpdateStartStopParm();
            _doubleBufferedPanel1.Invalidate();
        }

        private void TransitionPoint_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0..9 maps to 0.1..1.0.
            _slider.TransitionPoint = (_comboBox1.SelectedIndex + 1) / 10.0;
            UpdateStartStopParm();
            _doubleBufferedPanel1.Invalidate();
        }

        private void Frequency_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            _slider.OscillationFrequency = _frequencies[_comboBox2.SelectedIndex];
            UpdateStartStopParm();
            _doubleBufferedPanel1.Invalidate();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
                _components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a one-column outer table holding the title, the description, the preview grid,
        /// the input grid and the OK button, whose DialogResult closes the dialog. Layout stays
        /// suspended until every control is configured.
        /// </summary>
        private void InitializeComponent()
        {
            this._tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel() ;
            this._label5 = new System.Windows.Forms.Label() ;
            this._button2 = new System.Windows.Forms.Button() ;
            this._label6 = new System.Windows.Forms.Label() ;
            this._tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._doubleBufferedPanel1 = new ZenriVel.CommonControls.DoubleBufferedPanel();
            this._label1 = new System.Windows.Forms.Label();
            this._label2 = new System.Windows.Forms.Label();
            this._label9 = new System.Windows.Forms.Label();
            this._label12 = new System.Windows.Forms.Label();
            this._tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this._label8 = new System.Windows.Forms.Label();
            this._label16 = new System.Windows.Forms.Label();
            this._label11 = new System.Windows.Forms.Label();
            this._label13 = new System.Windows.Forms.Label();
            this._numberBox1 = new System.Windows.Forms.NumericUpDown();
            this._numberBox2 = new System.Windows.Forms.NumericUpDown();
            this._comboBox1 = new System.Windows.Forms.ComboBox();
            this._comboBox2 = new System.Windows.Forms.ComboBox();
            this._tableLayoutPanel3.SuspendLayout();
            this._tableLayoutPanel1.SuspendLayout();
            this._tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numberBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numberBox2)).BeginInit();
            this.SuspendLayout();

            this._tableLayoutPanel3.ColumnCount = 1;
            this._tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this._tableLayoutPanel3.Controls.Add(this._label5, 0, 0);
            this._tableLayoutPanel3.Controls.Add(this._button2, 0, 4);
            this._tableLayoutPanel3.Controls.Add(this._label6, 0, 1);
            this._tableLayoutPanel3.Controls.Add(this._tableLayoutPanel1, 0, 2);
            this._tableLayoutPanel3.Controls.Add(this._tableLayoutPanel2, 0, 3);

            this._tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this._tableLayoutPanel3.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-859285700 ^ -859285716);
            this._tableLayoutPanel3.RowCount = 5;
            this._tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this._tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());

            this._tableLayoutPanel3.Size = new System.Drawing.Size(295, 384);
            this._tableLayoutPanel3.TabIndex = 0;

            this._label5.AutoSize = true;
            this._label5.Font = new System.Drawing.Font(ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-1545838194 << 3 ^ 518196294), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this._label5.Location = new System.Drawing.Point(9, 14);
            this._label5.Margin = new System.Windows.Forms.Padding(9, 14, 0, 3);
            this._label5.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(799742923 ^ 799742849);
            this._label5.Size = new System.Drawing.Size(97, 15);
            this._label5.TabIndex = 0;
            this._label5.Text = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(1587028696 ^ 1587028664);

            this._button2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._button2.Location = new System.Drawing.Point(104, 345);
            this._button2.Margin = new System.Windows.Forms.Padding(12);
            this._button2.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-915673257 << 3 ^ 1264548410);
            this._button2.Size = new System.Drawing.Size(87, 27);
            this._button2.TabIndex = 10;
            this._button2.Text = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(1819885478 ^ 1819885360);
            this._button2.UseVisualStyleBackColor = true;

            this._label6.AutoSize = true;
            this._label6.Dock = System.Windows.Forms.DockStyle.Top;
            this._label6.Location = new System.Drawing.Point(14, 41);
            this._label6.Margin = new System.Windows.Forms.Padding(14, 9, 9, 9);
            this._label6.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-772194660 ^ -772194814);
            this._label6.Size = new System.Drawing.Size(272, 15);
            this._label6.TabIndex = 11;
            this._label6.Text = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(1526462716 ^ 1526462526);

            this._tableLayoutPanel1.ColumnCount = 3;
            this._tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58f));
            this._tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this._tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58f));

            this._tableLayoutPanel1.Controls.Add(this._doubleBufferedPanel1, 1, 0);
            this._tableLayoutPanel1.Controls.Add(this._label1, 0, 0);
            this._tableLayoutPanel1.Controls.Add(this._label2, 0, 1);
            this._tableLayoutPanel1.Controls.Add(this._label9, 1, 2);
            this._tableLayoutPanel1.Controls.Add(this._label12, 2, 2);
            this._tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel1.Location = new System.Drawing.Point(3, 68);
            this._tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 17, 3);
            this._tableLayoutPanel1.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(~1621819315 ^ -1621819248);
            this._tableLayoutPanel1.RowCount = 3;
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23f));
            this._tableLayoutPanel1.Size = new System.Drawing.Size(275, 129);
            this._tableLayoutPanel1.TabIndex = 12;

            this._doubleBufferedPanel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this._tableLayoutPanel1.SetColumnSpan(this._doubleBufferedPanel1, 2);
            this._doubleBufferedPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._doubleBufferedPanel1.Location = new System.Drawing.Point(58, 0);
            this._doubleBufferedPanel1.Margin = new System.Windows.Forms.Padding(0);
            this._doubleBufferedPanel1.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-958391555 ^ -958391297);
            this._tableLayoutPanel1.SetRowSpan(this._doubleBufferedPanel1, 2);
            this._doubleBufferedPanel1.Size = new System.Drawing.Size(217, 106);
            this._doubleBufferedPanel1.TabIndex = 0;
            this._doubleBufferedPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawPreview);

            this._label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._label1.AutoSize = true;
            this._label1.Location = new System.Drawing.Point(26, 0);
            this._label1.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(903515830 ^ 903516056);
            this._label1.Size = new System.Drawing.Size(29, 15);
            this._label1.TabIndex = 1;
            this._label1.Text = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(~-1457023263 ^ 1457023068);

            this._label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._label2.AutoSize = true;
            this._label2.Location = new System.Drawing.Point(27, 91);
            this._label2.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(unchecked(209267684 + 1901214553) ^ 2110482033);
            this._label2.Size = new System.Drawing.Size(28, 15);
            this._label2.TabIndex = 2;
            this._label2.Text = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(866440612 ^ 866440388);

            this._label9.AutoSize = true;
            this._label9.Location = new System.Drawing.Point(61, 106);
            this._label9.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(unchecked(-1403015857 + 519019597) ^ -883996426);
            this._label9.Size = new System.Drawing.Size(23, 15);
            this._label9.TabIndex = 3;
            this._label9.Text = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-1545838194 << 3 ^ 518196490);

            this._label12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._label12.AutoSize = true;
            this._label12.Location = new System.Drawing.Point(228, 106);
            this._label12.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-918816913 ^ -918817043);
            this._label12.Size = new System.Drawing.Size(35, 15);
            this._label12.TabIndex = 4;
            this._label12.Text = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-939329648 ^ -939330046);
            this._label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this._tableLayoutPanel2.AutoSize = true;
            this._tableLayoutPanel2.ColumnCount = 2;
            this._tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this._tableLayoutPanel2.Controls.Add(this._label8, 0, 0);
            this._tableLayoutPanel2.Controls.Add(this._label16, 0, 1);
            this._tableLayoutPanel2.Controls.Add(this._label11, 0, 2);
            this._tableLayoutPanel2.Controls.Add(this._label13, 0, 3);
            this._tableLayoutPanel2.Controls.Add(this._numberBox1, 1, 0);
            this._tableLayoutPanel2.Controls.Add(this._numberBox2, 1, 1);
            this._tableLayoutPanel2.Controls.Add(this._comboBox1, 1, 2);
            this._tableLayoutPanel2.Controls.Add(this._comboBox2, 1, 3);
            this._tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel2.Location = new System.Drawing.Point(3, 203);
            this._tableLayoutPanel2.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-850526091 >> 5 ^ -26578531);
            this._tableLayoutPanel2.RowCount = 4;
            this._tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel2.Size = new System.Drawing.Size(289, 127);
            this._tableLayoutPanel2.TabIndex = 13;

            this._label8.AutoSize = true;
            this._label8.Location = new System.Drawing.Point(5, 5);
            this._label8.Margin = new System.Windows.Forms.Padding(5);
            this._label8.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(583224129 ^ 583223941);
            this._label8.Size = new System.Drawing.Size(65, 15);
            this._label8.TabIndex = 0;
            this._label8.Text = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(924075885 ^ 924075705);

            this._label16.AutoSize = true;
            this._label16.Location = new System.Drawing.Point(5, 34);
            this._label16.Margin = new System.Windows.Forms.Padding(5);
            this._label16.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(1375396488 ^ 1375396728);
            this._label16.Size = new System.Drawing.Size(61, 15);
            this._label16.TabIndex = 1;
            this._label16.Text = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-470939829 ^ -470940347);

            this._label11.AutoSize = true;
            this._label11.Location = new System.Drawing.Point(5, 63);
            this._label11.Margin = new System.Windows.Forms.Padding(5);
            this._label11.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-886481094 ^ -886481636);
            this._label11.Size = new System.Drawing.Size(136, 30);
            this._label11.TabIndex = 2;
            this._label11.Text = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-470939829 ^ -470940401);

            this._label13.AutoSize = true;
            this._label13.Location = new System.Drawing.Point(5, 103);
            this._label13.Margin = new System.Windows.Forms.Padding(5);
            this._label13.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(1587028696 ^ 1587028092);
            this._label13.Size = new System.Drawing.Size(122, 15);
            this._label13.TabIndex = 3;
            this._label13.Text = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-701999460 ^ 1086745018 ^ -1762771556);

            this._numberBox1.Location = new System.Drawing.Point(149, 3);
            this._numberBox1.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-1024760342 ^ -1024760064);
            this._numberBox1.Size = new System.Drawing.Size(97, 23);
            this._numberBox1.TabIndex = 4;

            this._numberBox2.Location = new System.Drawing.Point(149, 32);
            this._numberBox2.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-958391555 ^ -958391825);
            this._numberBox2.Size = new System.Drawing.Size(97, 23);
            this._numberBox2.TabIndex = 5;

            this._comboBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBox1.FormattingEnabled = true;
            this._comboBox1.Items.AddRange(new object[] {
                ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(407560296 ^ 1196214564 ^ 1594239610),
                ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-1337429250 ^ -1337429570),
                ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(~1276814022 ^ -1276813709),
                ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(243898883 ^ 243898711),
                ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-849277014 << 4 ^ -703530498),
                ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-1123282578 - -1435614736 ^ 312331286),
                ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-(188115854) ^ -188115200),
                ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-850526091 >> 5 ^ -26578049),
                ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-1856854887 ^ -1856854241),
                ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(349136210 ^ 349136064)});
            this._comboBox1.Location = new System.Drawing.Point(149, 67);
            this._comboBox1.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-332090387 ^ -332091267);
            this._comboBox1.Size = new System.Drawing.Size(96, 23);
            this._comboBox1.TabIndex = 6;

            this._comboBox2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBox2.FormattingEnabled = true;
            this._comboBox2.Items.AddRange(new object[] {
            ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(363336333 ^ 363335993),
            ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(588527232 >> 5 ^ 18391678),
            ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(903515830 ^ 903515488),
            ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(~734952171 ^ -734951694),
            ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(1375396488 ^ 1375396218)});
            this._comboBox2.Location = new System.Drawing.Point(149, 101);
            this._comboBox2.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-649513319 ^ -649514351);
            this._comboBox2.Size = new System.Drawing.Size(96, 23);
            this._comboBox2.TabIndex = 7;

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(295, 384);
            this.Controls.Add(this._tableLayoutPanel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(unchecked(-(-1914966927)) ^ 1914967979);
            this.Text = ryk9dSCyJhuIbI1Eh6U3.a70VbICywhMajOFh0rxI.RouCIHqT4bt(-1856854887 ^ -1856855869);
            this._tableLayoutPanel3.ResumeLayout(false);
            this._tableLayoutPanel3.PerformLayout();
            this._tableLayoutPanel1.ResumeLayout(false);
            this._tableLayoutPanel1.PerformLayout();
            this._tableLayoutPanel2.ResumeLayout(false);
            this._tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numberBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numberBox2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
