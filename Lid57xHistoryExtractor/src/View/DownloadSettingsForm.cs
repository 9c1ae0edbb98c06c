/*
 * A modal dialog that holds three download options: complete menu flow, result as decimal, and
 * treat zero as empty. The caller sets the properties before showing it. The Shown handler copies
 * them into the checkboxes, and the Accept click copies the checkbox states back. Text, placement
 * and tooltips come from the form's localized resources through ComponentResourceManager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using CysavexFormsLocalization;

namespace Lid57xHistoryExtractor.View
{
    ///<summary>
    ///Class for offering the settings of a download from the reader (complete menu flow, result as decimal).
    ///</summary>
    public class DownloadSettingsForm : DevComponents.DotNetBar.Office2007Form
    {

        #region variables

        /// <summary>Variable for keeping selection for "complete menu flow"</summary>
        private bool completeMenuFlow;

        /// <summary>Variable for keeping selection for "result as decimal"</summary>
        private bool menuResultDecimal;

        private System.ComponentModel.IContainer components;

        private CheckBox CompleteMenuCheck;
        private CheckBox MenuResultDecimalCheck;
        private ToolTip toolTips;
        private ButtonX btnAccept;
        private ButtonX btnCancel;
        private DevComponents.DotNetBar.Controls.GroupPanel groupSettings;
        /// <summary>
        /// Unlike the other two checkboxes, this one has no private backing field; its value is
        /// kept in the auto-property TreatZeroAsEmpty.
        /// </summary>
        private CheckBox cbxTreatZeroAsEmpty;

        #endregion variables

        /// <summary>Constructor for DownloadSettingsForm</summary>
        public DownloadSettingsForm()
        {
            // Accept returns DialogResult.OK and Cancel returns DialogResult.Cancel through the
            // designer settings; ControlBox is off, so these buttons or Enter/Escape are the only
            // ways to close.
            InitializeComponent();
        }

        #region accessors

        /// <summary>Getter and setter for complete menu flow checkbox.
        /// </summary>
        public bool CompleteMenuFlow
        {
            get
            {
                // Reflects the checkbox only after Accept; while the dialog is open this returns
                // the last accepted value.
                return completeMenuFlow;
            }
            set
            {
                completeMenuFlow = value;
            }
        }

        /// <summary>Getter and setter for menu result as decimal checkbox.
        /// </summary>
        public bool MenuResultDecimal
        {
            get
            {
                return menuResultDecimal;
            }
            set
            {
                // A value set while the dialog is already open is stored but not copied into the
                // checkbox, since only the Shown handler does that copy.
                menuResultDecimal = value;
            }
        }

        /// <summary>
        /// Controls whether zero measurement values are replaced with empty strings when downloading.
        /// </summary>
        public bool TreatZeroAsEmpty { get; set; }

        #endregion accessors

        /// <summary>Method for initialization of the dialog (at the start)</summary>
        private void DownloadSettingsForm_Shown(object sender, EventArgs e)
        {
            // Fields are pushed into the checkboxes on Shown, not in the constructor, so values
            // set through the properties after construction still appear when the dialog opens.
            CompleteMenuCheck.Checked = completeMenuFlow;
            MenuResultDecimalCheck.Checked = menuResultDecimal;
            // TreatZeroAsEmpty defaults to false, so this box opens unchecked unless the caller
            // set the property first.
            cbxTreatZeroAsEmpty.Checked = TreatZeroAsEmpty;
        }

        /// <summary>Method for confirming changes in dialog and hide dialog.</summary>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            // Runs only on Accept; Cancel never reaches here, so the properties keep their earlier
            // values and the caller sees no change.
            completeMenuFlow = CompleteMenuCheck.Checked;
            // The form's AcceptButton is btnAccept, so pressing Enter performs the same click and
            // also saves the checkbox states here.
            menuResultDecimal = MenuResultDecimalCheck.Checked;
            this.TreatZeroAsEmpty = this.cbxTreatZeroAsEmpty.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing it releases the tooltip with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called in both cases so the base form still releases its own handle and child
            // controls when components is null or disposing is false.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// SuspendLayout and ResumeLayout bracket all the setup, so the group panel and the form
        /// lay out once, after every resource has set sizes and positions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadSettingsForm));
            this.MenuResultDecimalCheck = new System.Windows.Forms.CheckBox();
            this.CompleteMenuCheck = new System.Windows.Forms.CheckBox();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.cbxTreatZeroAsEmpty = new System.Windows.Forms.CheckBox();
            this.btnAccept = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.groupSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuResultDecimalCheck
            // 
            resources.ApplyResources(this.MenuResultDecimalCheck, "MenuResultDecimalCheck");
            this.MenuResultDecimalCheck.Name = "MenuResultDecimalCheck";
            this.toolTips.SetToolTip(this.MenuResultDecimalCheck, resources.GetString("MenuResultDecimalCheck.ToolTip"));
            this.MenuResultDecimalCheck.UseVisualStyleBackColor = true;
            // 
            // CompleteMenuCheck
            // 
            resources.ApplyResources(this.CompleteMenuCheck, "CompleteMenuCheck");
            this.CompleteMenuCheck.Name = "CompleteMenuCheck";
            this.toolTips.SetToolTip(this.CompleteMenuCheck, resources.GetString("CompleteMenuCheck.ToolTip"));
            this.CompleteMenuCheck.UseVisualStyleBackColor = true;
            // 
            // toolTips
            // 
            this.toolTips.IsBalloon = true;
            this.toolTips.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // cbxTreatZeroAsEmpty
            // 
            resources.ApplyResources(this.cbxTreatZeroAsEmpty, "cbxTreatZeroAsEmpty");
            this.cbxTreatZeroAsEmpty.Name = "cbxTreatZeroAsEmpty";
            this.toolTips.SetToolTip(this.cbxTreatZeroAsEmpty, resources.GetString("cbxTreatZeroAsEmpty.ToolTip"));
            this.cbxTreatZeroAsEmpty.UseVisualStyleBackColor = true;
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
            this.toolTips.SetToolTip(this.btnAccept, resources.GetString("btnAccept.ToolTip"));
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
            this.toolTips.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            // 
            // groupSettings
            // 
            resources.ApplyResources(this.groupSettings, "groupSettings");
            this.groupSettings.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupSettings.Controls.Add(this.cbxTreatZeroAsEmpty);
            this.groupSettings.Controls.Add(this.MenuResultDecimalCheck);
            this.groupSettings.Controls.Add(this.CompleteMenuCheck);
            this.groupSettings.Name = "groupSettings";
            this.groupSettings.Style.BackColor = System.Drawing.Color.Gainsboro;
            this.groupSettings.Style.BackColor2 = System.Drawing.Color.Gainsboro;
            this.groupSettings.Style.BackColorGradientAngle = 90;
            this.groupSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSettings.Style.BorderBottomWidth = 1;
            this.groupSettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSettings.Style.BorderLeftWidth = 1;
            this.groupSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSettings.Style.BorderRightWidth = 1;
            this.groupSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSettings.Style.BorderTopWidth = 1;
            this.groupSettings.Style.CornerDiameter = 4;
            this.groupSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupSettings.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.toolTips.SetToolTip(this.groupSettings, resources.GetString("groupSettings.ToolTip"));
            // 
            // DownloadSettingsForm
            // 
            this.AcceptButton = this.btnAccept;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupSettings);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DownloadSettingsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.toolTips.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Shown += new System.EventHandler(this.DownloadSettingsForm_Shown);
            this.groupSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code
    }
}
