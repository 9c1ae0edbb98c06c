using DevComponents.DotNetBar;
using System.Windows.Forms;

namespace Reader_CN_Generator.Views
{
    partial class BatchTool
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label lblStartValue;
        private NumericUpDown numStartValue;
        private Label lblBatchSize;
        private NumericUpDown numBatchSize;
        private Label lblStepSize;
        private NumericUpDown numStepSize;
        private Label lblCustomNamePattern;
        private TextBox txtCustomNamePattern;
        private Label lblPatternHint;
        private PanelEx pnlxFooter;
        private ButtonX btnCancel;
        private ButtonX btnOk;

        /// <summary>
        ///  Clean up any resources being used.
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

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchTool));
            this.lblStartValue = new System.Windows.Forms.Label();
            this.numStartValue = new System.Windows.Forms.NumericUpDown();
            this.lblBatchSize = new System.Windows.Forms.Label();
            this.numBatchSize = new System.Windows.Forms.NumericUpDown();
            this.lblStepSize = new System.Windows.Forms.Label();
            this.numStepSize = new System.Windows.Forms.NumericUpDown();
            this.lblCustomNamePattern = new System.Windows.Forms.Label();
            this.txtCustomNamePattern = new System.Windows.Forms.TextBox();
            this.lblPatternHint = new System.Windows.Forms.Label();
            this.pnlxFooter = new DevComponents.DotNetBar.PanelEx();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.numStartValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBatchSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStepSize)).BeginInit();
            this.pnlxFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStartValue
            // 
            this.lblStartValue.Location = new System.Drawing.Point(12, 15);
            this.lblStartValue.Name = "lblStartValue";
            this.lblStartValue.Size = new System.Drawing.Size(150, 20);
            resources.ApplyResources(this.lblStartValue, "lblStartValue");
            // 
            // numStartValue
            // 
            this.numStartValue.Location = new System.Drawing.Point(170, 13);
            this.numStartValue.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.numStartValue.Name = "numStartValue";
            this.numStartValue.Size = new System.Drawing.Size(120, 20);
            this.numStartValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblBatchSize
            // 
            this.lblBatchSize.Location = new System.Drawing.Point(12, 45);
            this.lblBatchSize.Name = "lblBatchSize";
            this.lblBatchSize.Size = new System.Drawing.Size(150, 20);
            resources.ApplyResources(this.lblBatchSize, "lblBatchSize");
            // 
            // numBatchSize
            // 
            this.numBatchSize.Location = new System.Drawing.Point(170, 43);
            this.numBatchSize.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numBatchSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numBatchSize.Name = "numBatchSize";
            this.numBatchSize.Size = new System.Drawing.Size(120, 20);
            this.numBatchSize.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // lblStepSize
            // 
            this.lblStepSize.Location = new System.Drawing.Point(12, 75);
            this.lblStepSize.Name = "lblStepSize";
            this.lblStepSize.Size = new System.Drawing.Size(150, 20);
            resources.ApplyResources(this.lblStepSize, "lblStepSize");
            // 
            // numStepSize
            // 
            this.numStepSize.Location = new System.Drawing.Point(170, 73);
            this.numStepSize.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numStepSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numStepSize.Name = "numStepSize";
            this.numStepSize.Size = new System.Drawing.Size(120, 20);
            this.numStepSize.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblCustomNamePattern
            // 
            this.lblCustomNamePattern.Location = new System.Drawing.Point(12, 105);
            this.lblCustomNamePattern.Name = "lblCustomNamePattern";
            this.lblCustomNamePattern.Size = new System.Drawing.Size(150, 20);
            resources.ApplyResources(this.lblCustomNamePattern, "lblCustomNamePattern");
            // 
            // txtCustomNamePattern
            // 
            this.txtCustomNamePattern.Location = new System.Drawing.Point(170, 103);
            this.txtCustomNamePattern.Name = "txtCustomNamePattern";
            this.txtCustomNamePattern.Size = new System.Drawing.Size(200, 20);
            this.txtCustomNamePattern.Text = "TAG-####";
            // 
            // lblPatternHint
            // 
            this.lblPatternHint.ForeColor = System.Drawing.Color.Gray;
            this.lblPatternHint.Location = new System.Drawing.Point(12, 132);
            this.lblPatternHint.Name = "lblPatternHint";
            this.lblPatternHint.Size = new System.Drawing.Size(360, 34);
            resources.ApplyResources(this.lblPatternHint, "lblPatternHint");
            // 
            // pnlxFooter
            // 
            this.pnlxFooter.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlxFooter.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlxFooter.Controls.Add(this.btnCancel);
            this.pnlxFooter.Controls.Add(this.btnOk);
            this.pnlxFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlxFooter.Name = "pnlxFooter";
            this.pnlxFooter.Size = new System.Drawing.Size(384, 46);
            this.pnlxFooter.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlxFooter.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::Reader_CN_Generator.Properties.Resources.dialog_cancel_5;
            this.btnCancel.Location = new System.Drawing.Point(297, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOk.Image = global::Reader_CN_Generator.Properties.Resources.dialog_ok_apply_2;
            this.btnOk.Location = new System.Drawing.Point(216, 11);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Click += new System.EventHandler(this.Ok_Click);
            // 
            // BatchTool
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 222);
            this.Controls.Add(this.lblStartValue);
            this.Controls.Add(this.numStartValue);
            this.Controls.Add(this.lblBatchSize);
            this.Controls.Add(this.numBatchSize);
            this.Controls.Add(this.lblStepSize);
            this.Controls.Add(this.numStepSize);
            this.Controls.Add(this.lblCustomNamePattern);
            this.Controls.Add(this.txtCustomNamePattern);
            this.Controls.Add(this.lblPatternHint);
            this.Controls.Add(this.pnlxFooter);
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.numStartValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBatchSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStepSize)).EndInit();
            this.pnlxFooter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
