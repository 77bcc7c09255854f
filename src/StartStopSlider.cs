/*
 * A WinForms user control that edits an integer start/end pair within Minimum..Maximum and picks
 * how the value moves between them. The inner slider panel holds the pair as fractions of the
 * range, and PercentToValue and ValueToPercent convert between those fractions and integers. Init
 * or Update loads a ParmStartStop, and GetValues reads the pair back. Menu choices, the customize
 * dialog, arrow keys and the panel's own edits raise ValueChanged. In Static mode the panel is
 * locked, and the arrow keys move only the start value.
 */
#nullable enable

using System.ComponentModel;
using ZenriVel.MotionEffectUI.Properties;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI;

[System.Reflection.Obfuscation(Exclude = false, Feature = "preset(maximum)")]
public class StartStopSlider : UserControl
{
    private IntRangeMode _mode;
    private double _transitionPoint;
    private System.ComponentModel.IContainer? components;

    /// <summary>
    /// The bounds and transition point are set before InitializeComponent runs. KeyDown is
    /// subscribed here rather than in the designer code, so Dispose unsubscribes it.
    /// </summary>
    public StartStopSlider()
    {
        Maximum = 100;
        TransitionPoint = 1d;
        OscillationFrequency = ParmStartStopUI.DefaultFrequency;

        InitializeComponent();

        sliderPanel.KeyDown += SliderPanel_KeyDown;
    }

    [Description("Raised when the value of the ValueStart or ValueEnd property is changed")]
    [Category("Action")]
    public event EventHandler? ValueChanged;


    [Category("Behavior")]
    [DefaultValue(100)]
    [Description("The highest possible value")]
    public int Maximum { get; set; }


    [Description("The lowest possible value")]
    [DefaultValue(0)]
    [Category("Behavior")]
    public int Minimum { get; set; }


    public double TransitionPoint
    {
        get => _transitionPoint;
        // Out-of-range input is clamped rather than rejected, so 1.5 is stored as 1 and -0.2 as 0.
        set => _transitionPoint = Math.Clamp(value, 0d, 1d);
    }

    public double OscillationFrequency { get; set; }

    public string StartLabel
    {
        get
        {
            // The designer sets the panel labels to null, so callers get "" instead.
            return sliderPanel.StartLabel ?? "";
        }

        set
        {
            sliderPanel.StartLabel = value;
        }
    }
    
    public string EndLabel
    {
        get
        {
            return sliderPanel.EndLabel ?? "";
        }

        set
        {
            sliderPanel.EndLabel = value;
        }
    }

    [Category("Behavior")]
    public IntRangeMode Mode
    {
        get
        {
            return _mode;
        }
        // SetMode, which swaps the icon, runs only on a real change, but the panel lock is
        // reapplied on every set. Setting Mode does not raise ValueChanged.
        set
        {
            if (_mode != value)
            {
                SetMode(value);
            }

            sliderPanel.IsLocked = (value == IntRangeMode.Static);
        }
    }

    /// <summary>
    /// This is zero when Minimum equals Maximum, and ValueToPercent then divides by zero in double
    /// arithmetic.
    /// </summary>
    private double ValueRange => Maximum - Minimum;

    public void GetValues(out int valueStart, out int valueEnd)
    {
        sliderPanel.GetPercentages(out var sPercent, out var ePercent);

        valueStart = PercentToValue(sPercent);
        valueEnd = PercentToValue(ePercent);
    }

    /// <summary>
    /// The bounds are assigned before Update because Update converts the stored values with
    /// ValueToPercent, which reads Minimum and Maximum.
    /// </summary>
    public void Init(ParmStartStop range)
    {
        Minimum = range.Minimum;
        Maximum = range.Maximum;
        sliderPanel.StartLabel = range.StartLabel;
        sliderPanel.EndLabel = range.EndLabel;
        toolStripSplitButton1.Enabled = range.UserCanChangeMode;
        Update(range);
    }

    public void SetValues(int valueStart, int valueEnd)
    {
        sliderPanel.SetPercentages(ValueToPercent(valueStart), ValueToPercent(valueEnd));
    }

    /// <summary>
    /// Static shows only the start value. Saw and Sine show a round trip back to the start, and
    /// every other mode shows start→end.
    /// </summary>
    public override string ToString()
    {
        GetValues(out int start, out int end);

        return _mode switch
        {
            IntRangeMode.Static => start.ToString(System.Globalization.CultureInfo.InvariantCulture),
            IntRangeMode.Saw => start + "→" + end + "→" + start,
            IntRangeMode.Sine => start + "→" + end + "→" + start,
            _ => start + "→" + end,
        };
    }

    /// <summary>
    /// This calls SetMode directly rather than going through Mode, and passes the lock state
    /// through sliderPanel.Init. It raises no ValueChanged.
    /// </summary>
    public void Update(ParmStartStop range)
    {
        SetMode(range.Mode);

        TransitionPoint = range.TransitionPoint;
        OscillationFrequency = range.OscillationFrequency;

        sliderPanel.Init(range.Mode == IntRangeMode.Static, ValueToPercent(range.StartValue), ValueToPercent(range.EndValue));
    }

    protected virtual void OnValueChanged()
    {
        this.ValueChanged?.Invoke(this, EventArgs.Empty);
    }


    /// <summary>
    /// An enum value with no case here throws, so each new IntRangeMode needs an icon entry.
    /// </summary>
    private void SetMode(IntRangeMode mode)
    {
        _mode = mode;
        toolStripSplitButton1.Image = mode switch
        {
            IntRangeMode.Static => Resources.StartStopLocked,
            IntRangeMode.MusicNote => Resources.StartStopMusicNote,
            IntRangeMode.Linear => Resources.StartStopLinear,
            IntRangeMode.SlowRandom => Resources.StartStopSlow,
            IntRangeMode.FastRandom => Resources.StartStopFast,
            IntRangeMode.Saw => Resources.StartStopSaw,
            IntRangeMode.Sine => Resources.StartStopSine,
            IntRangeMode.SingleFrameRandom => Resources.StartStopStep,
            IntRangeMode.Oscillate => Resources.StartStopOscillate,
            IntRangeMode.DampedOscillate => Resources.StartStopDampedOsc,
            IntRangeMode.Triangle => Resources.StartStopTriangle,
            _ => throw new InvalidEnumArgumentException(""),
        };
    }

    private int PercentToValue(double percent)
    {
        // Adding 0.5 before truncating rounds to the nearest integer for non-negative products.
        // Example: Minimum 10, Maximum 20, percent 0.46 gives 4.6 + 0.5 = 5.1, which truncates to
        // 5, so the result is 15.
        return Minimum + (int)((percent * ValueRange) + 0.5);
    }

    private double ValueToPercent(int value)
    {
        // Example: value 15 with Minimum 10 and Maximum 20 gives 5 / 10 = 0.5.
        return (value - Minimum) / ValueRange;
    }

    private void ModeMenuItem_Click(object? sender, EventArgs e)
    {
        // Each mode item's Tag holds an IntRangeMode member name such as "Saw", which is parsed
        // back into the enum.
        if (sender is ToolStripMenuItem menuItem && Enum.TryParse(menuItem.Tag!.ToString(), out IntRangeMode mode))
        {
            Mode = mode;
            sliderPanel.Invalidate();
            OnValueChanged();
        }
    }

    /// <summary>
    /// This handles both the split button's own click and the Customize item. After the dialog
    /// closes it repaints and raises ValueChanged whatever the dialog result.
    /// </summary>
    private void Customize_Click(object? sender, EventArgs e)
    {
        using (FormIntRangeModeCustomize dialog = new(this))
        {
            dialog.ShowDialog(this);
            sliderPanel.Invalidate();
            OnValueChanged();
        }
    }

    private void SliderPanel_DoubleClick(object? sender, EventArgs e)
    {
        // This toggles between Static and Linear, so every non-Static mode goes to Static. Nothing
        // here raises ValueChanged.
        Mode = _mode == IntRangeMode.Static ? IntRangeMode.Linear : IntRangeMode.Static;
    }

    private void SliderPanel_ValueChanged(object? sender, EventArgs e)
    {
        OnValueChanged();
    }

    /// <summary>
    /// Left and Right step the start value by one within the bounds. With Shift they step the end
    /// value, except in Static mode. The key is marked handled even at a bound, so it is not
    /// processed further.
    /// </summary>
    private void SliderPanel_KeyDown(object? sender, KeyEventArgs e)
    {
        GetValues(out int start, out int end);

        int tempStart = start;
        int tempEnd = end;

        switch (e.KeyData)
        {
            case Keys.Left:
                if (tempStart > Minimum)
                {
                    tempStart--;
                }
                e.Handled = true;
                break;

            case Keys.Right:
                if (tempStart < Maximum)
                {
                    tempStart++;
                }
                e.Handled = true;
                break;

            case Keys.Left | Keys.Shift:
                if ((tempEnd > Minimum) && (Mode != IntRangeMode.Static))
                {
                    tempEnd--;
                }
                e.Handled = true;
                break;

            case Keys.Right | Keys.Shift:
                if ((tempEnd < Maximum) && (Mode != IntRangeMode.Static))
                {
                    tempEnd++;
                }
                e.Handled = true;
                break;
        }

        // ValueChanged is raised only when a value actually moved, so key presses at a bound stay
        // silent.
        if (start != tempStart || end != tempEnd)
        {
            // The new integers go through ValueToPercent here and come back through
            // PercentToValue's rounding in GetValues.
            SetValues(tempStart, tempEnd);
            OnValueChanged();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        // Only the handler added in the constructor is removed here. The designer-wired handlers
        // stay attached.
        sliderPanel.KeyDown -= SliderPanel_KeyDown;

        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.sliderPanel = new StartStopSliderPanel();
        this.toolStrip1 = new System.Windows.Forms.ToolStrip();
        this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
        this.staticToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.musicNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.oscillateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.dampedOscillationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.triangleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.linearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.slowRandomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fastRandomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.singleFrameRandomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sawToothToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.customizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.tableLayoutPanel1.SuspendLayout();
        this.toolStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 2;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.Controls.Add(this.sliderPanel, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.toolStrip1, 1, 0);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 1;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(150, 47);
        this.tableLayoutPanel1.TabIndex = 0;
        // 
        // StartStopSlider
        // 
        this.sliderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.sliderPanel.EndLabel = null;
        this.sliderPanel.Location = new System.Drawing.Point(0, 0);
        this.sliderPanel.Margin = new System.Windows.Forms.Padding(0);
        this.sliderPanel.Name = "StartStopSlider";
        this.sliderPanel.Size = new System.Drawing.Size(115, 47);
        this.sliderPanel.StartLabel = null;
        this.sliderPanel.TabIndex = 1;
        this.sliderPanel.TabStop = true;
        this.sliderPanel.ValueChanged += SliderPanel_ValueChanged;
        this.sliderPanel.DoubleClick += SliderPanel_DoubleClick;
        // 
        // toolStrip1
        // 
        this.toolStrip1.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
        this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSplitButton1});
        this.toolStrip1.Location = new System.Drawing.Point(115, 11);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.Size = new System.Drawing.Size(35, 25);
        this.toolStrip1.TabIndex = 2;
        this.toolStrip1.Text = "toolStrip1";
        // 
        // toolStripSplitButton1
        // 
        this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.staticToolStripMenuItem,
            this.musicNoteToolStripMenuItem,
            this.oscillateToolStripMenuItem,
            this.dampedOscillationToolStripMenuItem,
            this.triangleToolStripMenuItem,
            this.linearToolStripMenuItem,
            this.slowRandomToolStripMenuItem,
            this.fastRandomToolStripMenuItem,
            this.singleFrameRandomToolStripMenuItem,
            this.sawToothToolStripMenuItem,
            this.sineToolStripMenuItem,
            this.customizeToolStripMenuItem});
        this.toolStripSplitButton1.Image = Resources.StartStopLocked;
        this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripSplitButton1.Name = "toolStripSplitButton1";
        this.toolStripSplitButton1.Size = new System.Drawing.Size(32, 22);
        this.toolStripSplitButton1.Text = "Start/Stop Options";
        this.toolStripSplitButton1.ToolTipText = "Customize start/stop behavior";
        this.toolStripSplitButton1.ButtonClick += Customize_Click;
        // 
        // staticToolStripMenuItem
        // 
        this.staticToolStripMenuItem.Image = Resources.StartStopLocked;
        this.staticToolStripMenuItem.Name = "staticToolStripMenuItem";
        this.staticToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
        this.staticToolStripMenuItem.Tag = "Static";
        this.staticToolStripMenuItem.Text = "Static";
        this.staticToolStripMenuItem.Click += ModeMenuItem_Click;
        // 
        // musicNoteToolStripMenuItem
        // 
        this.musicNoteToolStripMenuItem.Image = Resources.StartStopMusicNote;
        this.musicNoteToolStripMenuItem.Name = "musicNoteToolStripMenuItem";
        this.musicNoteToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
        this.musicNoteToolStripMenuItem.Tag = "MusicNote";
        this.musicNoteToolStripMenuItem.Text = "Music Note";
        this.musicNoteToolStripMenuItem.Click += ModeMenuItem_Click;
        // 
        // oscillateToolStripMenuItem
        // 
        this.oscillateToolStripMenuItem.Image = Resources.StartStopOscillate;
        this.oscillateToolStripMenuItem.Name = "oscillateToolStripMenuItem";
        this.oscillateToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
        this.oscillateToolStripMenuItem.Tag = "Oscillate";
        this.oscillateToolStripMenuItem.Text = "Oscillate";
        this.oscillateToolStripMenuItem.Click += ModeMenuItem_Click;
        // 
        // dampedOscillationToolStripMenuItem
        // 
        this.dampedOscillationToolStripMenuItem.Image = Resources.StartStopDampedOsc;
        this.dampedOscillationToolStripMenuItem.Name = "dampedOscillationToolStripMenuItem";
        this.dampedOscillationToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
        this.dampedOscillationToolStripMenuItem.Tag = "DampedOscillate";
        this.dampedOscillationToolStripMenuItem.Text = "Damped Oscillate";
        this.dampedOscillationToolStripMenuItem.Click += ModeMenuItem_Click;
        // 
        // triangleToolStripMenuItem
        // 
        this.triangleToolStripMenuItem.Image = Resources.StartStopTriangle;
        this.triangleToolStripMenuItem.Name = "triangleToolStripMenuItem";
        this.triangleToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
        this.triangleToolStripMenuItem.Tag = "Triangle";
        this.triangleToolStripMenuItem.Text = "Triangle";
        this.triangleToolStripMenuItem.Click += ModeMenuItem_Click;
        // 
        // linearToolStripMenuItem
        // 
        this.linearToolStripMenuItem.Image = Resources.StartStopLinear;
        this.linearToolStripMenuItem.Name = "linearToolStripMenuItem";
        this.linearToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
        this.linearToolStripMenuItem.Tag = "Linear";
        this.linearToolStripMenuItem.Text = "Linear";
        this.linearToolStripMenuItem.Click += ModeMenuItem_Click;
        // 
        // slowRandomToolStripMenuItem
        // 
        this.slowRandomToolStripMenuItem.Image = Resources.StartStopSlow;
        this.slowRandomToolStripMenuItem.Name = "slowRandomToolStripMenuItem";
        this.slowRandomToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
        this.slowRandomToolStripMenuItem.Tag = "SlowRandom";
        this.slowRandomToolStripMenuItem.Text = "Slow Random";
        this.slowRandomToolStripMenuItem.Click += ModeMenuItem_Click;
        // 
        // fastRandomToolStripMenuItem
        // 
        this.fastRandomToolStripMenuItem.Image = Resources.StartStopFast;
        this.fastRandomToolStripMenuItem.Name = "fastRandomToolStripMenuItem";
        this.fastRandomToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
        this.fastRandomToolStripMenuItem.Tag = "FastRandom";
        this.fastRandomToolStripMenuItem.Text = "Fast Random";
        this.fastRandomToolStripMenuItem.Click += ModeMenuItem_Click;
        // 
        // singleFrameRandomToolStripMenuItem
        // 
        this.singleFrameRandomToolStripMenuItem.Image = Resources.StartStopStep;
        this.singleFrameRandomToolStripMenuItem.Name = "singleFrameRandomToolStripMenuItem";
        this.singleFrameRandomToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
        this.singleFrameRandomToolStripMenuItem.Tag = "SingleFrameRandom";
        this.singleFrameRandomToolStripMenuItem.Text = "Single Frame Random";
        this.singleFrameRandomToolStripMenuItem.Click += ModeMenuItem_Click;
        // 
        // sawToothToolStripMenuItem
        // 
        this.sawToothToolStripMenuItem.Image = Resources.StartStopSaw;
        this.sawToothToolStripMenuItem.Name = "sawToothToolStripMenuItem";
        this.sawToothToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
        this.sawToothToolStripMenuItem.Tag = "Saw";
        this.sawToothToolStripMenuItem.Text = "Saw";
        this.sawToothToolStripMenuItem.Click += ModeMenuItem_Click;
        // 
        // sineToolStripMenuItem
        // 
        this.sineToolStripMenuItem.Image = Resources.StartStopSine;
        this.sineToolStripMenuItem.Name = "sineToolStripMenuItem";
        this.sineToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
        this.sineToolStripMenuItem.Tag = "Sine";
        this.sineToolStripMenuItem.Text = "Sine";
        this.sineToolStripMenuItem.Click += ModeMenuItem_Click;
        // 
        // customizeToolStripMenuItem
        // 
        this.customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
        this.customizeToolStripMenuItem.Size = new System.Drawing.Size(353, 22);
        this.customizeToolStripMenuItem.Text = "Customize...";
        this.customizeToolStripMenuItem.Click += Customize_Click;
        // 
        // StartStopSlider
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Name = "StartStopSlider";
        this.Size = new System.Drawing.Size(150, 47);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    /// <summary>
    /// The panel is the only store of the start and end values. This control keeps no integer copy,
    /// so every read goes through GetValues.
    /// </summary>
    private StartStopSliderPanel sliderPanel;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
    private System.Windows.Forms.ToolStripMenuItem staticToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem musicNoteToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem customizeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem oscillateToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem dampedOscillationToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem linearToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem slowRandomToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem fastRandomToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem singleFrameRandomToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem sawToothToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem sineToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem triangleToolStripMenuItem;
}
