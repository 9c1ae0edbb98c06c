namespace StandaloneApplication.Controls
{
    partial class ChangelogItem
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.notes = new System.Windows.Forms.Label();
            this.container = new DevComponents.DotNetBar.ExpandablePanel();
            this.container.SuspendLayout();
            this.SuspendLayout();
            // 
            // notes
            // 
            this.notes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.notes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.notes.Location = new System.Drawing.Point(0, 27);
            this.notes.Name = "notes";
            this.notes.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.notes.Size = new System.Drawing.Size(499, 95);
            this.notes.TabIndex = 9;
            this.notes.Text = "- Fixed bug 'Whiskey'\r\n- Added feature 'Tango'\r\n- Improved support for 'Foxtrot'";
            // 
            // container
            // 
            this.container.CanvasColor = System.Drawing.SystemColors.Control;
            this.container.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.container.Controls.Add(this.notes);
            this.container.Dock = System.Windows.Forms.DockStyle.Top;
            this.container.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.container.HideControlsWhenCollapsed = true;
            this.container.Location = new System.Drawing.Point(0, 0);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(499, 122);
            this.container.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.container.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.container.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.container.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.container.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.container.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.container.Style.GradientAngle = 90;
            this.container.TabIndex = 13;
            this.container.TitleHeight = 27;
            this.container.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.container.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.container.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.container.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.container.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.container.TitleStyle.GradientAngle = 90;
            this.container.TitleStyle.MarginLeft = 100;
            this.container.TitleText = "Update 1.0.0.0   |   January 1st, 2018";
            this.container.Resize += new System.EventHandler(this.container_Resize);
            // 
            // ChangelogItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.container);
            this.Name = "ChangelogItem";
            this.Size = new System.Drawing.Size(499, 122);
            this.container.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label notes;
        private DevComponents.DotNetBar.ExpandablePanel container;
    }
}
