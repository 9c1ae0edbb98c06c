namespace ApplicationShared.Views
{
    partial class PopupForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrCloseDelay = new System.Windows.Forms.Timer(this.components);
            this.lblMessage = new System.Windows.Forms.Label();
            this.tmrSlide = new System.Windows.Forms.Timer(this.components);
            this.pnlxHeader = new DevComponents.DotNetBar.PanelEx();
            this.pnlxFooter = new DevComponents.DotNetBar.PanelEx();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrCloseDelay
            // 
            this.tmrCloseDelay.Interval = 1400;
            this.tmrCloseDelay.Tick += new System.EventHandler(this.CloseDelay_Tick);
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Gainsboro;
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(3, 30);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(284, 56);
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Text = "Message.";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmrSlide
            // 
            this.tmrSlide.Interval = 10;
            this.tmrSlide.Tick += new System.EventHandler(this.Slide_Tick);
            // 
            // pnlxHeader
            // 
            this.pnlxHeader.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlxHeader.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlxHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlxHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlxHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlxHeader.Name = "pnlxHeader";
            this.pnlxHeader.Size = new System.Drawing.Size(290, 30);
            this.pnlxHeader.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlxHeader.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlxHeader.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlxHeader.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlxHeader.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlxHeader.Style.BorderWidth = 0;
            this.pnlxHeader.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlxHeader.Style.GradientAngle = -90;
            this.pnlxHeader.TabIndex = 3;
            // 
            // pnlxFooter
            // 
            this.pnlxFooter.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlxFooter.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlxFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlxFooter.Location = new System.Drawing.Point(0, 86);
            this.pnlxFooter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlxFooter.Name = "pnlxFooter";
            this.pnlxFooter.Size = new System.Drawing.Size(290, 30);
            this.pnlxFooter.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlxFooter.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlxFooter.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlxFooter.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlxFooter.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlxFooter.Style.BorderWidth = 0;
            this.pnlxFooter.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlxFooter.Style.GradientAngle = 90;
            this.pnlxFooter.TabIndex = 4;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Gainsboro;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblMessage, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlxFooter, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlxHeader, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(290, 116);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // PopupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(300, 119);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(300, 121);
            this.MinimumSize = new System.Drawing.Size(2, 56);
            this.Name = "PopupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FileSavedPopupForm";
            this.Resize += new System.EventHandler(this.PopupForm_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Timer tmrCloseDelay;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Timer tmrSlide;
        private DevComponents.DotNetBar.PanelEx pnlxHeader;
        private DevComponents.DotNetBar.PanelEx pnlxFooter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
