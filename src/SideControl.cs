/*
 * A four-checkbox user control that shows and edits a ParmSides value, one box per side. Each
 * box's CheckedChanged runs through CheckChanged, which raises SideChanged only while userEvents
 * is set. UpdateControl clears that flag while loading a value, so loading one is silent.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI;

[Obfuscation(Feature = "preset(maximum)", Exclude = false)]
public sealed partial class SideControl : UserControl
{
    /// <summary>
    /// False only while UpdateControl writes the boxes, which stops CheckChanged from raising
    /// SideChanged.
    /// </summary>
    private bool userEvents;

    public SideControl()
    {
        userEvents = true;
        if (SystemFonts.MessageBoxFont is not null) Font = SystemFonts.MessageBoxFont;
        InitializeComponent();
    }


    public event EventHandler? SideChanged;

    public void UpdateControl(ParmSides sides)
    {
        userEvents = false;
        CLeft.Checked = sides.Left;
        CRight.Checked = sides.Right;
        CTop.Checked = sides.Top;
        CBottom.Checked = sides.Bottom;
        userEvents = true;
    }

    /// <summary>
    /// Unlike UpdateControl, these setters leave userEvents set, so setting a new value raises
    /// SideChanged.
    /// </summary>
    public bool LeftSelected
    {
        get => CLeft.Checked;
        set => CLeft.Checked = value;
    }

    public bool RightSelected
    {
        get => CRight.Checked;
        set => CRight.Checked = value;
    }

    public bool TopSelected
    {
        get => CTop.Checked;
        set => CTop.Checked = value;
    }

    public bool BottomSelected
    {
        get => CBottom.Checked;
        set => CBottom.Checked = value;
    }

    private void OnSideChanged(EventArgs e)
    {
        SideChanged?.Invoke(this, e);
    }

    private void CheckChanged()
    {
        if (userEvents) OnSideChanged(EventArgs.Empty);
    }

    private void OnCheckChanged(object? sender, EventArgs e) => CheckChanged();
}
