namespace ZenriVel.MotionEffectUI;

public sealed partial class SideControl
{
	private System.ComponentModel.IContainer components = null;

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.CTop = new System.Windows.Forms.CheckBox();
        this.CBottom = new System.Windows.Forms.CheckBox();
        this.CLeft = new System.Windows.Forms.CheckBox();
        this.CRight = new System.Windows.Forms.CheckBox();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 3;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.tableLayoutPanel1.Controls.Add(this.CTop, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.CBottom, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.CLeft, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.CRight, 2, 1);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 3;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(120, 90);
        this.tableLayoutPanel1.TabIndex = 0;
        // 
        // CTop
        // 
        this.CTop.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this.CTop, 2);
        this.CTop.Location = new System.Drawing.Point(43, 3);
        this.CTop.Name = "CTop";
        this.CTop.Size = new System.Drawing.Size(45, 17);
        this.CTop.TabIndex = 0;
        this.CTop.Text = "Top";
        this.CTop.UseVisualStyleBackColor = true;
        this.CTop.CheckedChanged += new System.EventHandler(this.OnCheckChanged);
        // 
        // CBottom
        // 
        this.CBottom.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.CBottom.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this.CBottom, 2);
        this.CBottom.Location = new System.Drawing.Point(43, 70);
        this.CBottom.Name = "CBottom";
        this.CBottom.Size = new System.Drawing.Size(59, 17);
        this.CBottom.TabIndex = 1;
        this.CBottom.Text = "Bottom";
        this.CBottom.UseVisualStyleBackColor = true;
        this.CBottom.CheckedChanged += new System.EventHandler(this.OnCheckChanged);
        // 
        // CLeft
        // 
        this.CLeft.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.CLeft.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this.CLeft, 2);
        this.CLeft.Location = new System.Drawing.Point(5, 36);
        this.CLeft.Margin = new System.Windows.Forms.Padding(5);
        this.CLeft.Name = "CLeft";
        this.CLeft.Size = new System.Drawing.Size(32, 17);
        this.CLeft.TabIndex = 2;
        this.CLeft.Text = "Left";
        this.CLeft.UseVisualStyleBackColor = true;
        this.CLeft.CheckedChanged += new System.EventHandler(this.OnCheckChanged);
        // 
        // CRight
        // 
        this.CRight.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.CRight.AutoSize = true;
        this.CRight.Location = new System.Drawing.Point(83, 36);
        this.CRight.Name = "CRight";
        this.CRight.Size = new System.Drawing.Size(34, 17);
        this.CRight.TabIndex = 3;
        this.CRight.Text = "Right";
        this.CRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.CRight.UseVisualStyleBackColor = true;
        this.CRight.CheckedChanged += new System.EventHandler(this.OnCheckChanged);
        // 
        // SideControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Controls.Add(this.tableLayoutPanel1);
        this.DoubleBuffered = true;
        this.Name = "SideControl";
        this.Size = new System.Drawing.Size(120, 90);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
    }

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.CheckBox CTop;
    private System.Windows.Forms.CheckBox CBottom;
    private System.Windows.Forms.CheckBox CLeft;
    private System.Windows.Forms.CheckBox CRight;

}
