namespace Lid57xHistoryExtractor.View
{
    partial class CSVSettingsForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSVSettingsForm));
            this.lblSeparator = new System.Windows.Forms.Label();
            this.cbxSeparator = new System.Windows.Forms.ComboBox();
            this.lblLineEnd = new System.Windows.Forms.Label();
            this.txtLineEnd = new System.Windows.Forms.TextBox();
            this.cbxColumnHeader = new System.Windows.Forms.CheckBox();
            this.cbxRowNumbers = new System.Windows.Forms.CheckBox();
            this.cbxQuoted = new System.Windows.Forms.CheckBox();
            this.cbxMatchItems = new System.Windows.Forms.CheckBox();
            this.btnAccept = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblSeparator
            // 
            resources.ApplyResources(this.lblSeparator, "lblSeparator");
            this.lblSeparator.Name = "lblSeparator";
            // 
            // cbxSeparator
            // 
            resources.ApplyResources(this.cbxSeparator, "cbxSeparator");
            this.cbxSeparator.Items.AddRange(new object[] {
            ";",
            ","});
            this.cbxSeparator.Name = "cbxSeparator";
            // 
            // lblLineEnd
            // 
            resources.ApplyResources(this.lblLineEnd, "lblLineEnd");
            this.lblLineEnd.Name = "lblLineEnd";
            // 
            // txtLineEnd
            // 
            resources.ApplyResources(this.txtLineEnd, "txtLineEnd");
            this.txtLineEnd.Name = "txtLineEnd";
            // 
            // cbxColumnHeader
            // 
            resources.ApplyResources(this.cbxColumnHeader, "cbxColumnHeader");
            this.cbxColumnHeader.Name = "cbxColumnHeader";
            this.cbxColumnHeader.UseVisualStyleBackColor = true;
            // 
            // cbxRowNumbers
            // 
            resources.ApplyResources(this.cbxRowNumbers, "cbxRowNumbers");
            this.cbxRowNumbers.Name = "cbxRowNumbers";
            this.cbxRowNumbers.UseVisualStyleBackColor = true;
            // 
            // cbxQuoted
            // 
            resources.ApplyResources(this.cbxQuoted, "cbxQuoted");
            this.cbxQuoted.Name = "cbxQuoted";
            this.cbxQuoted.UseVisualStyleBackColor = true;
            // 
            // cbxMatchItems
            // 
            resources.ApplyResources(this.cbxMatchItems, "cbxMatchItems");
            this.cbxMatchItems.Name = "cbxMatchItems";
            this.cbxMatchItems.UseVisualStyleBackColor = true;
            // 
            // btnAccept
            // 
            resources.ApplyResources(this.btnAccept, "btnAccept");
            this.btnAccept.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAccept.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAccept.Image = global::Lid57xHistoryExtractor.Properties.Resources.accept;
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAccept.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::Lid57xHistoryExtractor.Properties.Resources.cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // CSVSettingsForm
            // 
            this.AcceptButton = this.btnAccept;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.lblSeparator);
            this.Controls.Add(this.cbxSeparator);
            this.Controls.Add(this.lblLineEnd);
            this.Controls.Add(this.txtLineEnd);
            this.Controls.Add(this.cbxColumnHeader);
            this.Controls.Add(this.cbxRowNumbers);
            this.Controls.Add(this.cbxQuoted);
            this.Controls.Add(this.cbxMatchItems);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnCancel);
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CSVSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.ComboBox cbxSeparator;
        private System.Windows.Forms.Label lblLineEnd;
        private System.Windows.Forms.TextBox txtLineEnd;
        private System.Windows.Forms.CheckBox cbxColumnHeader;
        private System.Windows.Forms.CheckBox cbxRowNumbers;
        private System.Windows.Forms.CheckBox cbxQuoted;
        private System.Windows.Forms.CheckBox cbxMatchItems;
        private DevComponents.DotNetBar.ButtonX btnAccept;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
