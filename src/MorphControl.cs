/*
 * A WinForms control that edits two lines, A–B and C–D, keeping a graphical point editor and eight
 * numeric spinners in step and raising UpdateParm when the points change. UpdateFromParm pushes
 * values in from outside. Drags in the editor refresh the spinners. Spinner edits rebuild
 * MorphPoints and push it to the editor. The suspendEvents flag keeps programmatic spinner writes
 * from feeding back into that loop, and context-menu presets all go through UpdatePoints.
 */
#pragma warning disable CA1416
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using SkiaSharp;

using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI
{
    public class MorphControl : UserControl
    {
        /// <summary>
        /// Carries no data; subscribers read MorphPoints to get the new values.
        /// </summary>
        public event EventHandler? UpdateParm;

        /// <summary>
        /// Read live from the spinners on every access; the decimal Value is truncated to int by
        /// the cast.
        /// </summary>
        public SKPointI PointA => new( (int)numPointAX.Value, (int)numPointAY.Value );
        public SKPointI PointB => new( (int)numPointBX.Value, (int)numPointBY.Value );

        public SKPointI PointC => new( (int)numPointCX.Value, (int)numPointCY.Value );
        public SKPointI PointD => new( (int)numPointDX.Value, (int)numPointDY.Value );

        public MorphControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A fresh value on every read, so callers get a snapshot of the spinners at that moment.
        /// </summary>
        public MorphPoints MorphPoints =>
            new(PointA,PointB,PointC,PointD);

        /// <summary>
        /// Loads externally supplied points into the editor first, then into the spinners with
        /// their change events suppressed.
        /// </summary>
        public void UpdateFromParm( MorphPoints morphPoints )
        {
            selectionPointControl.SetMorphPoints(morphPoints);
            UpdateSpinners(morphPoints);
        }

        private void UpdateSpinners(MorphPoints morphPoints)
        {
            // Each Value assignment fires ValueChanged. Without this flag, SpinnerValueChange
            // would run eight times on half-updated points, pushing a mix of old and new
            // coordinates to the editor and raising UpdateParm each time.
            suspendEvents = true;
            // NumericUpDown throws if a value lies outside Minimum..Maximum, which the designer
            // code leaves at the defaults of 0 to 100.
            numPointAX.Value = morphPoints.Line1A.X;
            numPointAY.Value = morphPoints.Line1A.Y;

            numPointBX.Value = morphPoints.Line1B.X;
            numPointBY.Value = morphPoints.Line1B.Y;

            numPointCX.Value = morphPoints.Line2C.X;
            numPointCY.Value = morphPoints.Line2C.Y;

            numPointDX.Value = morphPoints.Line2D.X;
            numPointDY.Value = morphPoints.Line2D.Y;   
            suspendEvents = false;
        }

        /// <summary>
        /// Spinners are refreshed silently, so the editor change produces exactly one UpdateParm.
        /// </summary>
        private void SelectionPointControl_MorphPointsChanged(object? sender, MorphPoints e)
        {
            UpdateSpinners(e);
            UpdateParm?.Invoke(this, EventArgs.Empty);
        }

        private bool suspendEvents = false;
        private void SpinnerValueChange(object? sender, EventArgs e)
        {
            if (suspendEvents)
                return;

            // Sends the spinner-derived points back to the editor so the drawing follows typed
            // values.
            selectionPointControl.SetMorphPoints(MorphPoints);

            UpdateParm?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Recomputes flow breaks for the panel: clear them all, then sum control widths and break
        /// after the previous control when the total exceeds the panel width. With width 300 and
        /// controls of 150 and 200, the total reaches 350, so the break goes after the first
        /// control and the count restarts at 200. The first control never gets a break before it.
        /// </summary>
        private void MorphControl_Resize(object? sender, EventArgs e)
        {
            var width = 0;

            Control? last = null;

            flowLayoutPanel1.SuspendLayout();
            foreach ( Control c in flowLayoutPanel1.Controls)
            {
                flowLayoutPanel1.SetFlowBreak(c,false);
            }
            foreach ( Control c in flowLayoutPanel1.Controls )
            {
                width += c.Width;
                if ( width > flowLayoutPanel1.Width && last != null )
                {
                    flowLayoutPanel1.SetFlowBreak(last,true);
                    width = c.Width;
                }
                last = c;    
            }

            flowLayoutPanel1.ResumeLayout();
        }

        /// <summary>
        /// Shared path for the menu actions: editor, then spinners silently, then a single
        /// UpdateParm.
        /// </summary>
        private void UpdatePoints(MorphPoints morphPoints)
        {
            selectionPointControl.SetMorphPoints(morphPoints);
            UpdateSpinners(morphPoints);
            UpdateParm?.Invoke(this, EventArgs.Empty);
        }

        private void leftToolStripMenuItem_Click( object? sender, EventArgs e )
        {
            UpdatePoints( MorphPoints.LeftToRight );
        }

        private void rightToolStripMenuItem_Click( object? sender, EventArgs e )
        {
            UpdatePoints( MorphPoints.RightToLeft );
        }

        private void topdownViewToolStripMenuItem_Click( object? sender, EventArgs e )
        {
            UpdatePoints( MorphPoints.TopToBottom );
        }

        private void viewFromUnderToolStripMenuItem_Click( object? sender, EventArgs e )
        {
            UpdatePoints( MorphPoints.BottomToTop );
        }

        private void reverseDirectionToolStripMenuItem_Click( object? sender, EventArgs e )
        {
            UpdatePoints( new MorphPoints(PointC,PointD,PointA,PointB) );
        }

        private void reverseXtoolStripMenuItem_Click( object? sender, EventArgs e )
        {
            UpdatePoints( new MorphPoints(PointA,PointC,PointB,PointD) );
        }

        private void collapseTo1sttoolStripMenuItem_Click( object? sender, EventArgs e )
        {
            UpdatePoints( new MorphPoints(PointA,PointA,PointC,PointD) );
        }

        private void expandVerticaltoolStripMenuItem_Click( object? sender, EventArgs e )
        {
            // Acts only when A and B are within 10 on both axes. A=(20,60) and B=(22,61) give
            // delta (-2,-1), so AY drops to 50. These spinner writes are not suspended, so
            // SpinnerValueChange updates the editor and raises UpdateParm.
            var delta = PointA - PointB;
            if ( Math.Abs(delta.X) < 10 && Math.Abs(delta.Y) < 10 )
            {
                //only fix if width is close to 0
                if (numPointAY.Value >= 50)
                {
                    numPointAY.Value = numPointAY.Value - 10m;
                }
                else
                {
                    numPointBY.Value += 10m;
                }
            }
        }

        private void collapseTo3rdToolStripMenuItem_Click( object? sender, EventArgs e )
        {
            UpdatePoints( new MorphPoints(PointA,PointB,PointC,PointC) );
        }

        private void collapseVerticalToolStripMenuItem_Click( object? sender, EventArgs e )
        {
            // Same nudge as the line-1 handler, but for C and D.
            var delta = PointC - PointD;
            if ( Math.Abs(delta.X) < 10 && Math.Abs(delta.Y) < 10 )
            {
                //only fix if width is close to 0
                if (numPointCY.Value >= 50)
                {
                    numPointCY.Value = numPointCY.Value - 10m;
                }
                else
                {
                    numPointDY.Value += 10m;
                }
            }
        }

        /// <summary>
        /// components owns contextMenuStrip1, which was created with that container. Child controls
        /// are disposed through the base Control.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Assigned in InitializeComponent, which the constructor calls before anything else can
        /// use them.
        /// </summary>
        private IContainer components = null!;
        private FlowLayoutPanel flowLayoutPanel1 = null!;
        private MorphPointsUI selectionPointControl = null!;
        private TableLayoutPanel tableLayoutPanel1 = null!;
        private GroupBox groupBoxLine1 = null!;
        private TableLayoutPanel tableLayoutPanelLine1 = null!;
        private NumericUpDown numPointAX = null!;
        private NumericUpDown numPointAY = null!;
        private NumericUpDown numPointBX = null!;
        private NumericUpDown numPointBY = null!;
        private Label labelA = null!;
        private Label labelB = null!;
        private GroupBox groupBoxLine2 = null!;
        private TableLayoutPanel tableLayoutPanelLine2 = null!;
        private NumericUpDown numPointCX = null!;
        private NumericUpDown numPointCY = null!;
        private NumericUpDown numPointDX = null!;
        private NumericUpDown numPointDY = null!;
        private Label labelC = null!;
        private Label labelD = null!;
        private ContextMenuStrip contextMenuStrip1 = null!;
        private ToolStripMenuItem leftToolStripMenuItem = null!;
        private ToolStripMenuItem rightToolStripMenuItem = null!;
        private ToolStripMenuItem topdownViewToolStripMenuItem = null!;
        private ToolStripMenuItem viewFromUnderToolStripMenuItem = null!;
        private ToolStripSeparator toolStripSeparator1 = null!;
        private ToolStripMenuItem reverseDirectionToolStripMenuItem = null!;
        private ToolStripMenuItem reverseXtoolStripMenuItem = null!;
        private ToolStripMenuItem collapseTo1sttoolStripMenuItem = null!;
        private ToolStripMenuItem expandVerticaltoolStripMenuItem = null!;
        private ToolStripMenuItem collapseTo3rdToolStripMenuItem = null!;
        private ToolStripMenuItem collapseVerticalToolStripMenuItem = null!;

        /// <summary>
        /// Builds the layout and wires the events. Every spinner's ValueChanged goes to
        /// SpinnerValueChange. MorphControl_Resize is hooked to the flow panel's Resize, not the
        /// control's own. The context menu is attached only to the editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            flowLayoutPanel1 = new FlowLayoutPanel();
            selectionPointControl = new MorphPointsUI();
            contextMenuStrip1 = new ContextMenuStrip(components);
            leftToolStripMenuItem = new ToolStripMenuItem();
            rightToolStripMenuItem = new ToolStripMenuItem();
            topdownViewToolStripMenuItem = new ToolStripMenuItem();
            viewFromUnderToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            reverseDirectionToolStripMenuItem = new ToolStripMenuItem();
            tableLayoutPanel1 = new TableLayoutPanel();
            groupBoxLine1 = new GroupBox();
            tableLayoutPanelLine1 = new TableLayoutPanel();
            numPointAX = new NumericUpDown();
            numPointAY = new NumericUpDown();
            numPointBX = new NumericUpDown();
            numPointBY = new NumericUpDown();
            labelA = new Label();
            labelB = new Label();
            groupBoxLine2 = new GroupBox();
            tableLayoutPanelLine2 = new TableLayoutPanel();
            numPointCX = new NumericUpDown();
            numPointCY = new NumericUpDown();
            numPointDX = new NumericUpDown();
            numPointDY = new NumericUpDown();
            labelC = new Label();
            labelD = new Label();
            reverseXtoolStripMenuItem = new ToolStripMenuItem();
            collapseTo1sttoolStripMenuItem = new ToolStripMenuItem();
            expandVerticaltoolStripMenuItem = new ToolStripMenuItem();
            collapseTo3rdToolStripMenuItem = new ToolStripMenuItem();
            collapseVerticalToolStripMenuItem = new ToolStripMenuItem();
            flowLayoutPanel1.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            groupBoxLine1.SuspendLayout();
            tableLayoutPanelLine1.SuspendLayout();
            ((ISupportInitialize)numPointAX).BeginInit();
            ((ISupportInitialize)numPointAY).BeginInit();
            ((ISupportInitialize)numPointBX).BeginInit();
            ((ISupportInitialize)numPointBY).BeginInit();
            groupBoxLine2.SuspendLayout();
            tableLayoutPanelLine2.SuspendLayout();
            ((ISupportInitialize)numPointCX).BeginInit();
            ((ISupportInitialize)numPointCY).BeginInit();
            ((ISupportInitialize)numPointDX).BeginInit();
            ((ISupportInitialize)numPointDY).BeginInit();
            SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Controls.Add(selectionPointControl);
            flowLayoutPanel1.Controls.Add(tableLayoutPanel1);
            flowLayoutPanel1.Dock = DockStyle.Top;
            flowLayoutPanel1.Location = new Point(0, 0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(378, 156);
            flowLayoutPanel1.TabIndex = 0;
            flowLayoutPanel1.Resize += MorphControl_Resize;
            // 
            // selectionPointControl
            // 
            selectionPointControl.AutoSize = true;
            selectionPointControl.BorderStyle = BorderStyle.FixedSingle;
            selectionPointControl.ContextMenuStrip = contextMenuStrip1;
            selectionPointControl.Line1Color = Color.Red;
            selectionPointControl.Location = new Point(3, 3);
            selectionPointControl.MinimumSize = new Size(150, 150);
            selectionPointControl.Name = "selectionPointControl";
            selectionPointControl.Size = new Size(150, 150);
            selectionPointControl.Line2Color = Color.LimeGreen;
            selectionPointControl.TabIndex = 0;
            selectionPointControl.MorphPointsChanged += SelectionPointControl_MorphPointsChanged;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { leftToolStripMenuItem, rightToolStripMenuItem, topdownViewToolStripMenuItem, viewFromUnderToolStripMenuItem, toolStripSeparator1, reverseDirectionToolStripMenuItem, reverseXtoolStripMenuItem, collapseTo1sttoolStripMenuItem, expandVerticaltoolStripMenuItem, collapseTo3rdToolStripMenuItem, collapseVerticalToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(181, 252);
            // 
            // leftToolStripMenuItem
            // 
            leftToolStripMenuItem.Name = "leftToolStripMenuItem";
            leftToolStripMenuItem.Size = new Size(180, 22);
            leftToolStripMenuItem.Text = "Left";
            leftToolStripMenuItem.Click += leftToolStripMenuItem_Click;
            // 
            // rightToolStripMenuItem
            // 
            rightToolStripMenuItem.Name = "rightToolStripMenuItem";
            rightToolStripMenuItem.Size = new Size(180, 22);
            rightToolStripMenuItem.Text = "Right";
            rightToolStripMenuItem.Click += rightToolStripMenuItem_Click;
            // 
            // topdownViewToolStripMenuItem
            // 
            topdownViewToolStripMenuItem.Name = "topdownViewToolStripMenuItem";
            topdownViewToolStripMenuItem.Size = new Size(180, 22);
            topdownViewToolStripMenuItem.Text = "Top-down view";
            topdownViewToolStripMenuItem.Click += topdownViewToolStripMenuItem_Click;
            // 
            // viewFromUnderToolStripMenuItem
            // 
            viewFromUnderToolStripMenuItem.Name = "viewFromUnderToolStripMenuItem";
            viewFromUnderToolStripMenuItem.Size = new Size(180, 22);
            viewFromUnderToolStripMenuItem.Text = "View from under";
            viewFromUnderToolStripMenuItem.Click += viewFromUnderToolStripMenuItem_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(177, 6);
            // 
            // reverseDirectionToolStripMenuItem
            // 
            reverseDirectionToolStripMenuItem.Name = "reverseDirectionToolStripMenuItem";
            reverseDirectionToolStripMenuItem.Size = new Size(180, 22);
            reverseDirectionToolStripMenuItem.Text = "Reverse direction";
            reverseDirectionToolStripMenuItem.Click += reverseDirectionToolStripMenuItem_Click;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(groupBoxLine1, 0, 0);
            tableLayoutPanel1.Controls.Add(groupBoxLine2, 0, 1);
            tableLayoutPanel1.Location = new Point(159, 3);
            tableLayoutPanel1.MinimumSize = new Size(160, 150);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(200, 150);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // groupBoxLine1
            // 
            groupBoxLine1.Controls.Add(tableLayoutPanelLine1);
            groupBoxLine1.Dock = DockStyle.Fill;
            groupBoxLine1.Location = new Point(3, 3);
            groupBoxLine1.Name = "groupBoxLine1";
            groupBoxLine1.Size = new Size(194, 69);
            groupBoxLine1.TabIndex = 0;
            groupBoxLine1.TabStop = false;
            groupBoxLine1.Text = "Line 1";
            // 
            // tableLayoutPanelLine1
            // 
            tableLayoutPanelLine1.ColumnCount = 3;
            tableLayoutPanelLine1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelLine1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelLine1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelLine1.Controls.Add(numPointAX, 1, 0);
            tableLayoutPanelLine1.Controls.Add(numPointAY, 2, 0);
            tableLayoutPanelLine1.Controls.Add(numPointBX, 1, 1);
            tableLayoutPanelLine1.Controls.Add(numPointBY, 2, 1);
            tableLayoutPanelLine1.Controls.Add(labelA, 0, 0);
            tableLayoutPanelLine1.Controls.Add(labelB, 0, 1);
            tableLayoutPanelLine1.Dock = DockStyle.Fill;
            tableLayoutPanelLine1.Location = new Point(3, 19);
            tableLayoutPanelLine1.Name = "tableLayoutPanelLine1";
            tableLayoutPanelLine1.RowCount = 2;
            tableLayoutPanelLine1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelLine1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelLine1.Size = new Size(188, 47);
            tableLayoutPanelLine1.TabIndex = 0;
            // 
            // numPointAX
            // 
            numPointAX.Location = new Point(26, 3);
            numPointAX.Name = "numPointAX";
            numPointAX.Size = new Size(56, 23);
            numPointAX.TabIndex = 0;
            numPointAX.ValueChanged += SpinnerValueChange;
            // 
            // numPointAY
            // 
            numPointAY.Location = new Point(108, 3);
            numPointAY.Name = "numPointAY";
            numPointAY.Size = new Size(57, 23);
            numPointAY.TabIndex = 1;
            numPointAY.ValueChanged += SpinnerValueChange;
            // 
            // numPointBX
            // 
            numPointBX.Location = new Point(26, 26);
            numPointBX.Name = "numPointBX";
            numPointBX.Size = new Size(56, 23);
            numPointBX.TabIndex = 2;
            numPointBX.ValueChanged += SpinnerValueChange;
            // 
            // numPointBY
            // 
            numPointBY.Location = new Point(108, 26);
            numPointBY.Name = "numPointBY";
            numPointBY.Size = new Size(57, 23);
            numPointBY.TabIndex = 3;
            numPointBY.ValueChanged += SpinnerValueChange;
            // 
            // labelA
            // 
            labelA.AutoSize = true;
            labelA.Location = new Point(4, 4);
            labelA.Margin = new Padding(4);
            labelA.Name = "labelA";
            labelA.Size = new Size(15, 15);
            labelA.TabIndex = 4;
            labelA.Text = "A";
            // 
            // labelB
            // 
            labelB.AutoSize = true;
            labelB.Location = new Point(4, 27);
            labelB.Margin = new Padding(4);
            labelB.Name = "labelB";
            labelB.Size = new Size(14, 15);
            labelB.TabIndex = 5;
            labelB.Text = "B";
            // 
            // groupBoxLine2
            // 
            groupBoxLine2.Controls.Add(tableLayoutPanelLine2);
            groupBoxLine2.Dock = DockStyle.Fill;
            groupBoxLine2.Location = new Point(3, 78);
            groupBoxLine2.Name = "groupBoxLine2";
            groupBoxLine2.Size = new Size(194, 69);
            groupBoxLine2.TabIndex = 1;
            groupBoxLine2.TabStop = false;
            groupBoxLine2.Text = "Line 2";
            // 
            // tableLayoutPanelLine2
            // 
            tableLayoutPanelLine2.ColumnCount = 3;
            tableLayoutPanelLine2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelLine2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelLine2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelLine2.Controls.Add(numPointCX, 1, 0);
            tableLayoutPanelLine2.Controls.Add(numPointCY, 2, 0);
            tableLayoutPanelLine2.Controls.Add(numPointDX, 1, 1);
            tableLayoutPanelLine2.Controls.Add(numPointDY, 2, 1);
            tableLayoutPanelLine2.Controls.Add(labelC, 0, 0);
            tableLayoutPanelLine2.Controls.Add(labelD, 0, 1);
            tableLayoutPanelLine2.Dock = DockStyle.Fill;
            tableLayoutPanelLine2.Location = new Point(3, 19);
            tableLayoutPanelLine2.Name = "tableLayoutPanelLine2";
            tableLayoutPanelLine2.RowCount = 2;
            tableLayoutPanelLine2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelLine2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelLine2.Size = new Size(188, 47);
            tableLayoutPanelLine2.TabIndex = 0;
            // 
            // numPointCX
            // 
            numPointCX.Location = new Point(26, 3);
            numPointCX.Name = "numPointCX";
            numPointCX.Size = new Size(56, 23);
            numPointCX.TabIndex = 0;
            numPointCX.ValueChanged += SpinnerValueChange;
            // 
            // numPointCY
            // 
            numPointCY.Location = new Point(108, 3);
            numPointCY.Name = "numPointCY";
            numPointCY.Size = new Size(57, 23);
            numPointCY.TabIndex = 1;
            numPointCY.ValueChanged += SpinnerValueChange;
            // 
            // numPointDX
            // 
            numPointDX.Location = new Point(26, 26);
            numPointDX.Name = "numPointDX";
            numPointDX.Size = new Size(56, 23);
            numPointDX.TabIndex = 2;
            numPointDX.ValueChanged += SpinnerValueChange;
            // 
            // numPointDY
            // 
            numPointDY.Location = new Point(108, 26);
            numPointDY.Name = "numPointDY";
            numPointDY.Size = new Size(57, 23);
            numPointDY.TabIndex = 3;
            numPointDY.ValueChanged += SpinnerValueChange;
            // 
            // labelC
            // 
            labelC.AutoSize = true;
            labelC.Location = new Point(4, 4);
            labelC.Margin = new Padding(4);
            labelC.Name = "labelC";
            labelC.Size = new Size(15, 15);
            labelC.TabIndex = 4;
            labelC.Text = "C";
            // 
            // labelD
            // 
            labelD.AutoSize = true;
            labelD.Location = new Point(4, 27);
            labelD.Margin = new Padding(4);
            labelD.Name = "labelD";
            labelD.Size = new Size(15, 15);
            labelD.TabIndex = 5;
            labelD.Text = "D";
            // 
            // reverseXtoolStripMenuItem
            // 
            reverseXtoolStripMenuItem.Name = "reverseXtoolStripMenuItem";
            reverseXtoolStripMenuItem.Size = new Size(180, 22);
            reverseXtoolStripMenuItem.Text = "Reverse X";
            reverseXtoolStripMenuItem.Click += reverseXtoolStripMenuItem_Click;
            // 
            // collapseTo1sttoolStripMenuItem
            // 
            collapseTo1sttoolStripMenuItem.Name = "collapseTo1sttoolStripMenuItem";
            collapseTo1sttoolStripMenuItem.Size = new Size(180, 22);
            collapseTo1sttoolStripMenuItem.Text = "Collapse to 1st";
            collapseTo1sttoolStripMenuItem.Click += collapseTo1sttoolStripMenuItem_Click;
            // 
            // expandVerticaltoolStripMenuItem
            // 
            expandVerticaltoolStripMenuItem.Name = "expandVerticaltoolStripMenuItem";
            expandVerticaltoolStripMenuItem.Size = new Size(180, 22);
            expandVerticaltoolStripMenuItem.Text = "Expand vertical";
            expandVerticaltoolStripMenuItem.Click += expandVerticaltoolStripMenuItem_Click;
            // 
            // collapseTo3rdToolStripMenuItem
            // 
            collapseTo3rdToolStripMenuItem.Name = "collapseTo3rdToolStripMenuItem";
            collapseTo3rdToolStripMenuItem.Size = new Size(180, 22);
            collapseTo3rdToolStripMenuItem.Text = "Collapse to 3rd";
            collapseTo3rdToolStripMenuItem.Click += collapseTo3rdToolStripMenuItem_Click;
            // 
            // collapseVerticalToolStripMenuItem
            // 
            collapseVerticalToolStripMenuItem.Name = "collapseVerticalToolStripMenuItem";
            collapseVerticalToolStripMenuItem.Size = new Size(180, 22);
            collapseVerticalToolStripMenuItem.Text = "Collapse vertical";
            collapseVerticalToolStripMenuItem.Click += collapseVerticalToolStripMenuItem_Click;
            // 
            // MorphControl
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(flowLayoutPanel1);
            MinimumSize = new Size(160, 150);
            Name = "MorphControl";
            Size = new Size(378, 321);
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            contextMenuStrip1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            groupBoxLine1.ResumeLayout(false);
            tableLayoutPanelLine1.ResumeLayout(false);
            tableLayoutPanelLine1.PerformLayout();
            ((ISupportInitialize)numPointAX).EndInit();
            ((ISupportInitialize)numPointAY).EndInit();
            ((ISupportInitialize)numPointBX).EndInit();
            ((ISupportInitialize)numPointBY).EndInit();
            groupBoxLine2.ResumeLayout(false);
            tableLayoutPanelLine2.ResumeLayout(false);
            tableLayoutPanelLine2.PerformLayout();
            ((ISupportInitialize)numPointCX).EndInit();
            ((ISupportInitialize)numPointCY).EndInit();
            ((ISupportInitialize)numPointDX).EndInit();
            ((ISupportInitialize)numPointDY).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
