/*
 * Fills the reader settings pages of this form from the shared settings object m_CS and writes
 * user edits back to it. Each update method copies m_CS values into controls: Checked and Value
 * come first, then Enabled and Visible, which are set from capability flags such as the
 * BoolCodeList properties and the firmware version. Each change or Leave handler stores the
 * control's value in m_CS and then starts one of four background workers: read list, general
 * settings, time settings or format. A worker starts only when it is idle and, for the first
 * three, when the matching m_CS ...NewSett flag is true. Most handlers act only while their
 * control is Enabled, so changes on disabled controls are not passed back to m_CS.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace HandheldSettings
{
    public partial class frmAsciiSettings : DevComponents.DotNetBar.Office2007Form
    {
        #region Conventional Functions

		/// <summary>
		/// Brings the read-list checkboxes in line with m_CS in three passes: Checked from the
		/// BoolReadList flags, Enabled from the BoolCodeList flags, then Visible. Checked is set
		/// first, so a CheckedChanged handler that fires here still sees the control's earlier
		/// Enabled state. Because Checked now equals the m_CS flag, the handler skips its
		/// write-back, but it can still start bgwUpdateReadlist when ConfigReadListNewSett is set.
		/// </summary>
		private void updateReadlistPage()
		{
			cbReadlistPsk1.Checked = m_CS.BoolReadListPsk1;
			cbReadListPsk2.Checked = m_CS.BoolReadListPsk2;
			cbReadlistEvrimexUnique.Checked = m_CS.BoolReadListEvrimexUnique;
			cbReadlistEvrimexFlex3.Checked = m_CS.BoolReadListEvrimexFlex3;
			cbReadlistEvrimexFlex5.Checked = m_CS.BoolReadListEvrimexFlex5;
			cbReadlistEvrimexFlex7.Checked = m_CS.BoolReadListEvrimexFlex7;
			cbReadlistIsoFdxb.Checked = m_CS.BoolReadListIsoFdxB;
			cbReadlistFecava.Checked = m_CS.BoolReadListFecava;
			// The Avid checkbox takes its Checked state from BoolReadListAvid but its Enabled and
			// Visible state from BoolCodeListAvidEnc; the two property names differ.
			cbReadlistAvidEnc.Checked = m_CS.BoolReadListAvid;
			cbReadlistAsk64b.Checked = m_CS.BoolReadListAsk64b;
			cbReadlistHdxRO.Checked = m_CS.BoolReadListHdxRo;
			cbReadlistHdxRW.Checked = m_CS.BoolReadListHdxRw;

			cbReadlistPsk1.Enabled = m_CS.BoolCodeListPsk1;
			cbReadListPsk2.Enabled = m_CS.BoolCodeListPsk2;
			cbReadlistEvrimexUnique.Enabled = m_CS.BoolCodeListEvrimexUnique;
			cbReadlistEvrimexFlex3.Enabled = m_CS.BoolCodeListEvrimexFlex3;
			cbReadlistEvrimexFlex5.Enabled = m_CS.BoolCodeListEvrimexFlex5;
			cbReadlistEvrimexFlex7.Enabled = m_CS.BoolCodeListEvrimexFlex7;
			cbReadlistIsoFdxb.Enabled = m_CS.BoolCodeListIsoFdxB;
			cbReadlistFecava.Enabled = m_CS.BoolCodeListFecava;
			cbReadlistAvidEnc.Enabled = m_CS.BoolCodeListAvidEnc;
			cbReadlistAsk64b.Enabled = m_CS.BoolCodeListAsk64b;
			cbReadlistHdxRO.Enabled = m_CS.BoolCodeListHdxRo;
			cbReadlistHdxRW.Enabled = m_CS.BoolCodeListHdxRw;

            // Visibility depends only on the length of the firmware version string, read through
            // .Length, so StrFirmwareVersion must not be null. With five or more characters, each
            // checkbox is shown when its code-list flag is set, matching its Enabled state. With a
            // shorter or empty string, every checkbox is hidden, whatever the code-list flags say.
            if (m_CS.StrFirmwareVersion.Length >= 5)
            {
                cbReadlistPsk1.Visible = m_CS.BoolCodeListPsk1;
                cbReadListPsk2.Visible = m_CS.BoolCodeListPsk2;
                cbReadlistEvrimexUnique.Visible = m_CS.BoolCodeListEvrimexUnique;
                cbReadlistEvrimexFlex3.Visible = m_CS.BoolCodeListEvrimexFlex3;
                cbReadlistEvrimexFlex5.Visible = m_CS.BoolCodeListEvrimexFlex5;
                cbReadlistEvrimexFlex7.Visible = m_CS.BoolCodeListEvrimexFlex7;
                cbReadlistIsoFdxb.Visible = m_CS.BoolCodeListIsoFdxB;
                cbReadlistFecava.Visible = m_CS.BoolCodeListFecava;
                cbReadlistAvidEnc.Visible = m_CS.BoolCodeListAvidEnc;
                cbReadlistAsk64b.Visible = m_CS.BoolCodeListAsk64b;
                cbReadlistHdxRO.Visible = m_CS.BoolCodeListHdxRo;
                cbReadlistHdxRW.Visible = m_CS.BoolCodeListHdxRw; 
            }
            else
            {
                cbReadlistPsk1.Visible = false;
                cbReadListPsk2.Visible = false;
                cbReadlistEvrimexUnique.Visible = false;
                cbReadlistEvrimexFlex3.Visible = false;
                cbReadlistEvrimexFlex5.Visible = false;
                cbReadlistEvrimexFlex7.Visible = false;
                cbReadlistIsoFdxb.Visible = false;
                cbReadlistFecava.Visible = false;
                cbReadlistAvidEnc.Visible = false;
                cbReadlistAsk64b.Visible = false;
                cbReadlistHdxRO.Visible = false;
                cbReadlistHdxRW.Visible = false; 
            }
		}

		/// <summary>
		/// All twelve read-list handlers follow this pattern. The Enabled check keeps a change on a
		/// disabled checkbox from reaching m_CS. The flag is written only when it differs from the
		/// checkbox. bgwUpdateReadlist starts only if it is not already running and
		/// m_CS.ConfigReadListNewSett is true. If the worker is busy, this event starts nothing
		/// further, and the new flag simply stays in m_CS.
		/// </summary>
		private void cbReadlistPsk1_CheckedChanged(object sender, EventArgs e)
		{
			if (cbReadlistPsk1.Enabled)
			{
				if (m_CS.BoolReadListPsk1 != cbReadlistPsk1.Checked)
				{
					m_CS.BoolReadListPsk1 = cbReadlistPsk1.Checked;
				}
				if (bgwUpdateReadlist.IsBusy != true)
				{
					if (m_CS.ConfigReadListNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateReadlist.RunWorkerAsync();
					}
				}
			}
		}

		/// <summary>
		/// Same pattern as cbReadlistPsk1_CheckedChanged, for BoolReadListPsk2.
		/// </summary>
		private void cbReadListPsk2_CheckedChanged(object sender, EventArgs e)
		{
			if (cbReadListPsk2.Enabled)
			{
				if (m_CS.BoolReadListPsk2 != cbReadListPsk2.Checked)
				{
					m_CS.BoolReadListPsk2 = cbReadListPsk2.Checked;
				}
				if (bgwUpdateReadlist.IsBusy != true)
				{
					if (m_CS.ConfigReadListNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateReadlist.RunWorkerAsync();
					}
				}
			}
		}

		private void cbReadlistEvrimexUnique_CheckedChanged(object sender, EventArgs e)
		{
			if (cbReadlistEvrimexUnique.Enabled)
			{
				if (m_CS.BoolReadListEvrimexUnique != cbReadlistEvrimexUnique.Checked)
				{
					m_CS.BoolReadListEvrimexUnique = cbReadlistEvrimexUnique.Checked;
				}
				if (bgwUpdateReadlist.IsBusy != true)
				{
					if (m_CS.ConfigReadListNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateReadlist.RunWorkerAsync();
					}
				}
			}
		}

		private void cbReadlistEvrimexFlex3_CheckedChanged(object sender, EventArgs e)
		{
			if (cbReadlistEvrimexFlex3.Enabled)
			{
				if (m_CS.BoolReadListEvrimexFlex3 != cbReadlistEvrimexFlex3.Checked)
				{
					m_CS.BoolReadListEvrimexFlex3 = cbReadlistEvrimexFlex3.Checked;
				}
				if (bgwUpdateReadlist.IsBusy != true)
				{
					if (m_CS.ConfigReadListNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateReadlist.RunWorkerAsync();
					}
				}
			}
		}

		private void cbReadlistEvrimexFlex5_CheckedChanged(object sender, EventArgs e)
		{
			if (cbReadlistEvrimexFlex5.Enabled)
			{
				if (m_CS.BoolReadListEvrimexFlex5 != cbReadlistEvrimexFlex5.Checked)
				{
					m_CS.BoolReadListEvrimexFlex5 = cbReadlistEvrimexFlex5.Checked;
				}
				if (bgwUpdateReadlist.IsBusy != true)
				{
					if (m_CS.ConfigReadListNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateReadlist.RunWorkerAsync();
					}
				}
			}
		}

		private void cbReadlistEvrimexFlex7_CheckedChanged(object sender, EventArgs e)
		{
			if (cbReadlistEvrimexFlex7.Enabled)
			{
				if (m_CS.BoolReadListEvrimexFlex7 != cbReadlistEvrimexFlex7.Checked)
				{
					m_CS.BoolReadListEvrimexFlex7 = cbReadlistEvrimexFlex7.Checked;
				}
				if (bgwUpdateReadlist.IsBusy != true)
				{
					if (m_CS.ConfigReadListNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateReadlist.RunWorkerAsync();
					}
				}
			}
		}

		private void cbReadlistIsoFdxb_CheckedChanged(object sender, EventArgs e)
		{
			if (cbReadlistIsoFdxb.Enabled)
			{
				if (m_CS.BoolReadListIsoFdxB != cbReadlistIsoFdxb.Checked)
				{
					m_CS.BoolReadListIsoFdxB = cbReadlistIsoFdxb.Checked;
				}
				if (bgwUpdateReadlist.IsBusy != true)
				{
					if (m_CS.ConfigReadListNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateReadlist.RunWorkerAsync();
					}
				}
			}
		}

		private void cbReadlistFecava_CheckedChanged(object sender, EventArgs e)
		{
			if (cbReadlistFecava.Enabled)
			{
				if (m_CS.BoolReadListFecava != cbReadlistFecava.Checked)
				{
					m_CS.BoolReadListFecava = cbReadlistFecava.Checked;
				}
				if (bgwUpdateReadlist.IsBusy != true)
				{
					if (m_CS.ConfigReadListNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateReadlist.RunWorkerAsync();
					}
				}
			}
		}

		/// <summary>
		/// Writes BoolReadListAvid, the same flag updateReadlistPage reads into this checkbox.
		/// </summary>
		private void cbReadlistAvidEnc_CheckedChanged(object sender, EventArgs e)
		{
			if (cbReadlistAvidEnc.Enabled)
			{
				if (m_CS.BoolReadListAvid != cbReadlistAvidEnc.Checked)
				{
					m_CS.BoolReadListAvid = cbReadlistAvidEnc.Checked;
				}
				if (bgwUpdateReadlist.IsBusy != true)
				{
					if (m_CS.ConfigReadListNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateReadlist.RunWorkerAsync();
					}
				}
			}
		}

		private void cbReadlistAsk64b_CheckedChanged(object sender, EventArgs e)
		{
			if (cbReadlistAsk64b.Enabled)
			{
				if (m_CS.BoolReadListAsk64b != cbReadlistAsk64b.Checked)
				{
					m_CS.BoolReadListAsk64b = cbReadlistAsk64b.Checked;
				}
				if (bgwUpdateReadlist.IsBusy != true)
				{
					if (m_CS.ConfigReadListNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateReadlist.RunWorkerAsync();
					}
				}
			}
		}

		private void cbReadlistHdxRO_CheckedChanged(object sender, EventArgs e)
		{
			if (cbReadlistHdxRO.Enabled)
			{
				if (m_CS.BoolReadListHdxRo != cbReadlistHdxRO.Checked)
				{
					m_CS.BoolReadListHdxRo = cbReadlistHdxRO.Checked;
				}
				if (bgwUpdateReadlist.IsBusy != true)
				{
					if (m_CS.ConfigReadListNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateReadlist.RunWorkerAsync();
					}
				}
			}
		}

		/// <summary>
		/// Last of the read-list handlers; it shares bgwUpdateReadlist and the
		/// ConfigReadListNewSett gate with the other eleven.
		/// </summary>
		private void cbReadlistHdxRW_CheckedChanged(object sender, EventArgs e)
		{
			if (cbReadlistHdxRW.Enabled)
			{
				if (m_CS.BoolReadListHdxRw != cbReadlistHdxRW.Checked)
				{
					m_CS.BoolReadListHdxRw = cbReadlistHdxRW.Checked;
				}
				if (bgwUpdateReadlist.IsBusy != true)
				{
					if (m_CS.ConfigReadListNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateReadlist.RunWorkerAsync();
					}
				}
			}
		}

		/// <summary>
		/// Loads the general settings page. Buzzer and vibration times are held in m_CS as whole
		/// tenths and shown here in units ten times larger: a stored ConfigBuzzerTime of 15 appears
		/// as 1.5 in numSettGenBuzzerTime. The _Leave handlers below multiply by 10 to reverse
		/// this. Assigning NumericUpDown.Value throws ArgumentOutOfRangeException if the value lies
		/// outside the control's Minimum and Maximum.
		/// </summary>
		private void updateGeneralSettingsPage()
		{
            cbSettGenShowLastCode.Checked = m_CS.BoolConfigShowLast;
            cbSettGenReadOnlyNewId.Checked = m_CS.BoolConfigReadOnlyNewId;
            cbSettGenUseCustomNames.Checked = m_CS.BoolConfigUseCustomNames;

            numSettGenShutDownTime.Value = m_CS.ConfigShutdTAfterRead;

            numSettGenTriggerTime.Value = m_CS.ConfigTriggerTime;

            // The int is widened to decimal before the division, so 15 gives 1.5 rather than the
            // integer result 1.
            decimal valBuzT = m_CS.ConfigBuzzerTime;
            valBuzT = valBuzT / 10;
            numSettGenBuzzerTime.Value = valBuzT;

            decimal valVibT = m_CS.ConfigVibrateTime;
            valVibT = valVibT / 10;
            numSettGenVibTime.Value = valVibT;

            // The custom-name-only option and the custom-name buzzer and vibration times are
            // handled only for firmware 106 and later. Below that, the option is hidden and the
            // two CN numeric fields keep whatever values they already had.
            if (m_CS.IFirmwareVersion >= 106)
            {
                cbSettGenShowOnlyCustomNameDisplay.Checked = m_CS.BoolConfigShowOnlyCustomNameDisplay;

                cbSettGenShowOnlyCustomNameDisplay.Visible = true;
                // The option can be changed only while custom names are in use; this reads the
                // checkbox that was just set from m_CS above.
                cbSettGenShowOnlyCustomNameDisplay.Enabled = cbSettGenUseCustomNames.Checked;

                decimal valCNBuzT = m_CS.ConfigCNBuzzerTime;
                valCNBuzT = valCNBuzT / 10;
                numSettGenCNBuzzerTime.Value = valCNBuzT;

                decimal valCNVibT = m_CS.ConfigCNVibrateTime;
                valCNVibT = valCNVibT / 10;
                numSettGenCNVibTime.Value = valCNVibT;
            }
            else
            {
                cbSettGenShowOnlyCustomNameDisplay.Visible = false;
            }


            // These three are enabled only after their Checked values are set. If they started out
            // disabled, the two handlers with an Enabled guard ignore the loading assignments;
            // cbSettGenUseCustomNames_CheckedChanged has no such guard.
            cbSettGenShowLastCode.Enabled = true;
            cbSettGenReadOnlyNewId.Enabled = true;
            cbSettGenUseCustomNames.Enabled = true;
		}

		/// <summary>
		/// Uses bgwUpdateSetting, gated by m_CS.ConfigcNewSett. The save-page and
		/// communication-page checkbox handlers share this worker and flag.
		/// </summary>
		private void cbSettGenShowLastCode_CheckedChanged(object sender, EventArgs e)
		{
			if (cbSettGenShowLastCode.Enabled)
			{
				if (m_CS.BoolConfigShowLast != cbSettGenShowLastCode.Checked)
				{
					m_CS.BoolConfigShowLast = cbSettGenShowLastCode.Checked;
				}

				if (bgwUpdateSetting.IsBusy != true)
				{
					if (m_CS.ConfigcNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateSetting.RunWorkerAsync();
					}
				}
			}
		}

		private void cbSettGenReadOnlyNewId_CheckedChanged(object sender, EventArgs e)
		{
			if (cbSettGenReadOnlyNewId.Enabled)
			{
				if (m_CS.BoolConfigReadOnlyNewId != cbSettGenReadOnlyNewId.Checked)
				{
					m_CS.BoolConfigReadOnlyNewId = cbSettGenReadOnlyNewId.Checked;
				}

				if (bgwUpdateSetting.IsBusy != true)
				{
					if (m_CS.ConfigcNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateSetting.RunWorkerAsync();
					}
				}
			}
		}

		/// <summary>
		/// Unlike most handlers here, this one has no Enabled check, so it also runs when
		/// updateGeneralSettingsPage sets Checked. The flag comparison then finds no difference,
		/// but bgwUpdateSetting can still be started.
		/// </summary>
		private void cbSettGenUseCustomNames_CheckedChanged(object sender, EventArgs e)
		{

			if (m_CS.BoolConfigUseCustomNames != cbSettGenUseCustomNames.Checked)
			{
				m_CS.BoolConfigUseCustomNames = cbSettGenUseCustomNames.Checked;
			}

			if (bgwUpdateSetting.IsBusy != true)
			{
				if (m_CS.ConfigcNewSett)
				{
					// Start the asynchronous operation.
					bgwUpdateSetting.RunWorkerAsync();
				}
			}
		}

		/// <summary>
		/// Also has no Enabled check. updateGeneralSettingsPage shows this checkbox only for
		/// firmware 106 or later.
		/// </summary>
		private void cbSettGenShowOnlyCustomNameDisplay_CheckedChanged(object sender, EventArgs e)
		{
			if(m_CS.BoolConfigShowOnlyCustomNameDisplay != cbSettGenShowOnlyCustomNameDisplay.Checked)
			{
				m_CS.BoolConfigShowOnlyCustomNameDisplay = cbSettGenShowOnlyCustomNameDisplay.Checked;
			}

			if (bgwUpdateSetting.IsBusy != true)
			{
				if (m_CS.ConfigcNewSett)
				{
					// Start the asynchronous operation.
					bgwUpdateSetting.RunWorkerAsync();
				}
			}
		}

		/// <summary>
		/// The time fields push their values on Leave rather than on each value change. The cast to
		/// int drops any fractional part. All six time handlers share bgwUpdateTimeSett, gated by
		/// m_CS.ConfigTimeSettNewSett.
		/// </summary>
		private void numSettGenShutDownTime_Leave(object sender, EventArgs e)
		{
			if (numSettGenShutDownTime.Enabled)
			{
				m_CS.ConfigShutdTAfterRead = (int)numSettGenShutDownTime.Value;
				// Start the asynchronous operation.
				if (bgwUpdateTimeSett.IsBusy != true)
				{
					if (m_CS.ConfigTimeSettNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateTimeSett.RunWorkerAsync();
					}
				}
			}
		}

		/// <summary>
		/// Same pattern as the shutdown time: the whole value goes to ConfigTriggerTime with no
		/// scaling.
		/// </summary>
		private void numSettGenTriggerTime_Leave(object sender, EventArgs e)
		{
			if (numSettGenTriggerTime.Enabled)
			{
				m_CS.ConfigTriggerTime = (int)numSettGenTriggerTime.Value;
				// Start the asynchronous operation.
				if (bgwUpdateTimeSett.IsBusy != true)
				{
					if (m_CS.ConfigTimeSettNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateTimeSett.RunWorkerAsync();
					}
				}
			}
		}

		/// <summary>
		/// Converts back to stored tenths: 1.5 * 10 = 15. Extra digits are cut off, not rounded, so
		/// 1.57 gives 15.7 and is stored as 15.
		/// </summary>
		private void numSettGenBuzzerTime_Leave(object sender, EventArgs e)
		{
			if (numSettGenBuzzerTime.Enabled)
			{
				m_CS.ConfigBuzzerTime = (int)(numSettGenBuzzerTime.Value * 10);
				// Start the asynchronous operation.
				if (bgwUpdateTimeSett.IsBusy != true)
				{
					if (m_CS.ConfigTimeSettNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateTimeSett.RunWorkerAsync();
					}
				}
			}
		}

		/// <summary>
		/// Same tenths conversion as the buzzer time, for ConfigVibrateTime.
		/// </summary>
		private void numSettGenVibTime_Leave(object sender, EventArgs e)
		{
			if (numSettGenVibTime.Enabled)
			{
				m_CS.ConfigVibrateTime= (int)(numSettGenVibTime.Value * 10);
				// Start the asynchronous operation.
				if (bgwUpdateTimeSett.IsBusy != true)
				{
					if (m_CS.ConfigTimeSettNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateTimeSett.RunWorkerAsync();
					}
				}
			}
		}

        /// <summary>
        /// Same conversion as the buzzer time, for the custom-name buzzer time, which
        /// updateGeneralSettingsPage loads only on firmware 106 or later.
        /// </summary>
        private void numSettGenCNBuzzerTime_Leave(object sender, EventArgs e)
        {
            if (numSettGenCNBuzzerTime.Enabled)
            {
                m_CS.ConfigCNBuzzerTime = (int)(numSettGenCNBuzzerTime.Value * 10);
                // Start the asynchronous operation.
                if (bgwUpdateTimeSett.IsBusy != true)
                {
                    if (m_CS.ConfigTimeSettNewSett)
                    {
                        // Start the asynchronous operation.
                        bgwUpdateTimeSett.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Same conversion again, for the custom-name vibration time.
        /// </summary>
        private void numSettGenCNVibTime_Leave(object sender, EventArgs e)
        {
            if (numSettGenCNVibTime.Enabled)
            {
                m_CS.ConfigCNVibrateTime = (int)(numSettGenCNVibTime.Value * 10);
                // Start the asynchronous operation.
                if (bgwUpdateTimeSett.IsBusy != true)
                {
                    if (m_CS.ConfigTimeSettNewSett)
                    {
                        // Start the asynchronous operation.
                        bgwUpdateTimeSett.RunWorkerAsync();
                    }
                }
            }
        }

		/// <summary>
		/// Loads the save page: the two save checkboxes, the memory size, the fill level, and an
		/// estimate of how many reads fit with and without date/time.
		/// </summary>
		private void UpdateSaveSettings()
		{
			cbSettSaveCodes.Checked = m_CS.BoolConfigSaveIdCodes;
			cbSettSaveDateTime.Checked = m_CS.BoolConfigUseDateTime;

			cbSettSaveCodes.Enabled = true;
			cbSettSaveDateTime.Enabled = m_CS.BoolConfigSaveIdCodes;	//enable only is codes is eanbled

			lblSettSaveMemorySize.Enabled = true;
			lblSettSaveMemorySizeValue.Enabled = true;
			lblSettSaveMemoryState.Visible = true;
			lblSettSaveMemoryStateValue.Visible = true;
		   
            // Shifting right by 10 divides by 1024 and drops the remainder, so 65536 becomes 64
            // and 70000 becomes 68.
            int intMemSize = m_CS.MemoryStateSize >> 10;
            decimal decMemUsed = m_CS.MemoryUsedPercentage;

            decimal decNoWithDat = 0;
            decimal decWithDat = 0;

            this.lblSettSaveMemorySizeValue.Text = intMemSize.ToString();
            // MemoryUsedPercentage is treated as a fraction. Rounding to four places and then
            // multiplying by 100 keeps the decimal's scale, so 0.123456 becomes 0.1235 and then
            // 12.3500, shown as 12.3500 %.
            decMemUsed = decimal.Round(decMemUsed, 4);
            decMemUsed = decMemUsed * 100;
            this.lblSettSaveMemoryStateValue.Text = decMemUsed.ToString() + " %";

            // The integer division happens first, so the counts are whole numbers. For
            // example, 65536 / 22 = 2978 and 65536 / 34 = 1927. 22 goes with the line without
            // date/time and 34 with the date/time line.
            decNoWithDat = m_CS.MemoryStateSize / 22;
            decWithDat = m_CS.MemoryStateSize / 34;

            // Builds the label as two rows, each a text from textWizard followed by two tabs and a
            // count. The rows are separated by two carriage returns.
            this.lblSaveSettMemInd.Text = textWizard.lblSettSaveMemIndNoDateTime;
            this.lblSaveSettMemInd.Text = this.lblSaveSettMemInd.Text + "\t\t" + decNoWithDat.ToString();
            this.lblSaveSettMemInd.Text = this.lblSaveSettMemInd.Text + "\r\r" + textWizard.lblSettSaveMemIndDateTime + "\t\t" + decWithDat.ToString();
		}

		/// <summary>
		/// Turning this off does not disable cbSettSaveDateTime here; UpdateSaveSettings sets that
		/// Enabled state when it runs.
		/// </summary>
		private void cbSettSaveCodes_CheckedChanged(object sender, EventArgs e)
		{
			if (cbSettSaveCodes.Enabled)
			{
				if (m_CS.BoolConfigSaveIdCodes != cbSettSaveCodes.Checked)
				{
					m_CS.BoolConfigSaveIdCodes = cbSettSaveCodes.Checked;
				}

				if (bgwUpdateSetting.IsBusy != true)
				{
					if (m_CS.ConfigcNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateSetting.RunWorkerAsync();
					}
				}
			}
		}

		/// <summary>
		/// Because of its Enabled guard, this handler does nothing while saving ID codes is off,
		/// since UpdateSaveSettings leaves the checkbox disabled then.
		/// </summary>
		private void cbSettSaveDateTime_CheckedChanged(object sender, EventArgs e)
		{
			if (cbSettSaveDateTime.Enabled)
			{
				if (m_CS.BoolConfigUseDateTime != cbSettSaveDateTime.Checked)
				{
					m_CS.BoolConfigUseDateTime = cbSettSaveDateTime.Checked;
				}

				if (bgwUpdateSetting.IsBusy != true)
				{
					if (m_CS.ConfigcNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateSetting.RunWorkerAsync();
					}
				}
			}
		}

		/// <summary>
		/// Loads the communication page. BoolConfigSendCodeCDC and BoolConfigSendCodeHidUsb select
		/// the USB output: CDC, HID or neither.
		/// </summary>
		private void updateCommSettingsPage()
		{
			rbSettCommSendIdComUsb.Checked = m_CS.BoolConfigSendCodeCDC;
			rbSettCommSendIdHid.Checked = m_CS.BoolConfigSendCodeHidUsb;

			// With neither flag set, USB output counts as off: the USB checkbox is cleared and
			// both radio buttons are disabled. If either flag is set, the box is checked and both
			// radios are enabled.
			if ((!m_CS.BoolConfigSendCodeCDC) && (!m_CS.BoolConfigSendCodeHidUsb))
			{
				cbSettCommSendIdUsb.Checked = false;
				rbSettCommSendIdComUsb.Enabled = false;
				rbSettCommSendIdHid.Enabled = false;
			}

			else
			{
				cbSettCommSendIdUsb.Checked = true;
				rbSettCommSendIdComUsb.Enabled = true;
				rbSettCommSendIdHid.Enabled = true;
			}

			cbSettCommSendIdComm.Enabled = true;
			cbSettCommSendIdHidUsb.Enabled = true;

			wizSettingsGr252.Enabled = true;

			// CDC is tested first, so if both flags were set, the CDC format would be shown. The
			// format text box shows m_CS's human-readable form of the reader format string.
			if (m_CS.BoolConfigSendCodeCDC) //CDC_USB format
			{
				gbSettCommUsbFormat.Text = "USB CDC format";

				tbSettCommHidUsbFormat.Text = m_CS.FormatStringToHumenUsbCdc();

				gbSettCommUsbFormat.Enabled = true;

				btSettCommUsbTagTypeHex.Visible = true;
				btSettCommUsbTagTypeText.Visible = true;
				btSettCommUsbIdCode.Visible = true;
				btSettCommUsbCustomName.Visible = true;
                btSettCommUsbCr.Visible = true;
                btSettCommUsbLf.Visible = true;
                btSettCommUsbTab.Visible = true;

				// The country code, manufacturer code and two hex ISO buttons are shown only when
				// at least one of BoolCodeListIsoFdxB, BoolCodeListHdxRo or BoolCodeListHdxRw is
				// set.
				if (m_CS.BoolCodeListIsoFdxB || m_CS.BoolCodeListHdxRo || m_CS.BoolCodeListHdxRw)
				{
					btSettCommUsbCountryCode.Visible = true;
					btSettCommUsbMfCode.Visible = true;
					btSettCommUsbHexIso.Visible = true;
					btSettCommUsbHexIsoInvert.Visible = true;
				}
				else
				{
					btSettCommUsbCountryCode.Visible = false;
					btSettCommUsbMfCode.Visible = false;
					btSettCommUsbHexIso.Visible = false;
					btSettCommUsbHexIsoInvert.Visible = false;
				}   
			}

			else if (m_CS.BoolConfigSendCodeHidUsb) //HID_USB format
			{
				gbSettCommUsbFormat.Text = "USB HID format";

				tbSettCommHidUsbFormat.Text = m_CS.FormatStringToHumenUsbHid();

				gbSettCommUsbFormat.Enabled = true;

				btSettCommUsbTagTypeHex.Visible = true;
				btSettCommUsbTagTypeText.Visible = true;
				btSettCommUsbIdCode.Visible = true;
				btSettCommUsbCustomName.Visible = true;
                btSettCommUsbCr.Visible = true;
                btSettCommUsbLf.Visible = true;
                btSettCommUsbTab.Visible = true;

				if (m_CS.BoolCodeListIsoFdxB || m_CS.BoolCodeListHdxRo || m_CS.BoolCodeListHdxRw)
				{
					btSettCommUsbCountryCode.Visible = true;
					btSettCommUsbMfCode.Visible = true;
					btSettCommUsbHexIso.Visible = true;
					btSettCommUsbHexIsoInvert.Visible = true; 
				}
				else
				{
					btSettCommUsbCountryCode.Visible = false;
					btSettCommUsbMfCode.Visible = false;
					btSettCommUsbHexIso.Visible = false;
					btSettCommUsbHexIsoInvert.Visible = false;
				}   
			}

			else
			{
				// With no USB output, the format group is disabled and every token button is
				// hidden.
				gbSettCommUsbFormat.Enabled = false;

				btSettCommUsbTagTypeHex.Visible = false;
				btSettCommUsbTagTypeText.Visible = false;
				btSettCommUsbCountryCode.Visible = false;
				btSettCommUsbMfCode.Visible = false;
				btSettCommUsbIdCode.Visible = false;
				btSettCommUsbHexIso.Visible = false;
				btSettCommUsbHexIsoInvert.Visible = false;
				btSettCommUsbCustomName.Visible = false;
                btSettCommUsbCr.Visible = false;
                btSettCommUsbLf.Visible = false;
                btSettCommUsbTab.Visible = false;
			}
		}

		/// <summary>
		/// Writes only the CDC flag; unlike the radio-button handler, it leaves the HID flag alone.
		/// </summary>
		private void cbSettCommSendIdComm_CheckedChanged(object sender, EventArgs e)
		{
			if (cbSettCommSendIdComm.Enabled)
			{
				if (m_CS.BoolConfigSendCodeCDC != cbSettCommSendIdComm.Checked)
				{
					m_CS.BoolConfigSendCodeCDC = cbSettCommSendIdComm.Checked;
				}

				if (bgwUpdateSetting.IsBusy != true)
				{
                    if (m_CS.ConfigcNewSett)
                    {
                        // Start the asynchronous operation.
                        bgwUpdateSetting.RunWorkerAsync();
                    }
				}

			}
		}

		/// <summary>
		/// Shared click handler for the CDC and HID radio buttons, guarded by the USB checkbox's
		/// Enabled state. It first copies the radio states into the two flags, then applies the USB
		/// checkbox.
		/// </summary>
		private void rbSettCommSendIdComHid_Click(object sender, EventArgs e)
		{
			if (cbSettCommSendIdUsb.Enabled)
			{
				if ((m_CS.BoolConfigSendCodeCDC != rbSettCommSendIdComUsb.Checked) || (m_CS.BoolConfigSendCodeHidUsb != rbSettCommSendIdHid.Checked))
				{
					m_CS.BoolConfigSendCodeCDC = rbSettCommSendIdComUsb.Checked;
					m_CS.BoolConfigSendCodeHidUsb = rbSettCommSendIdHid.Checked;
				}


				// If USB output is off, both flags are cleared, overriding the radio states copied
				// above, and the radios are disabled.
				if (!cbSettCommSendIdUsb.Checked)
				{
					m_CS.BoolConfigSendCodeCDC = false;
					m_CS.BoolConfigSendCodeHidUsb = false;

					rbSettCommSendIdComUsb.Enabled = false;
					rbSettCommSendIdHid.Enabled = false;
				}

				else if ((!m_CS.BoolConfigSendCodeCDC) && (!m_CS.BoolConfigSendCodeHidUsb))
				{
					// USB is on but neither radio was checked, for example right after the USB box
					// is ticked from the off state. Both radios are enabled and HID becomes the
					// default, giving CDC false and HID true.
					rbSettCommSendIdComUsb.Enabled = true;
					rbSettCommSendIdHid.Enabled = true;

					m_CS.BoolConfigSendCodeCDC = false;
					m_CS.BoolConfigSendCodeHidUsb = true;
				}

				// Reached on every path through the guarded block, so bgwUpdateSetting can start
				// even when no flag changed.
				if (bgwUpdateSetting.IsBusy != true)
				{
					if (m_CS.ConfigcNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateSetting.RunWorkerAsync();
					}
				}
			}
		}

		/// <summary>
		/// Writes only the HID flag, leaving the CDC flag unchanged.
		/// </summary>
		private void cbSettCommSendIdHidUsb_CheckedChanged(object sender, EventArgs e)
		{
			if (cbSettCommSendIdHidUsb.Enabled)
			{
				if (m_CS.BoolConfigSendCodeHidUsb != cbSettCommSendIdHidUsb.Checked)
				{
					m_CS.BoolConfigSendCodeHidUsb = cbSettCommSendIdHidUsb.Checked;
				}

				if (bgwUpdateSetting.IsBusy != true)
				{
					if (m_CS.ConfigcNewSett)
					{
						// Start the asynchronous operation.
						bgwUpdateSetting.RunWorkerAsync();
					}
				}
			}
		}

		/// <summary>
		/// Turns the human-readable format text into the reader's form for the selected radio
		/// button. The result is stored only when it is at most 30 characters; a longer one is
		/// dropped and m_CS keeps its earlier command string. With neither radio checked, nothing
		/// is converted.
		/// </summary>
		private void tbSettCommHidUsbFormat_Leave(object sender, EventArgs e)
		{
            string readerFormat = "";

            if (rbSettCommSendIdComUsb.Checked)
            {
                readerFormat = m_CS.FormatStringToReaderUsbCdc(tbSettCommHidUsbFormat.Text);

                if (readerFormat.Length <= 30)
                {
                    m_CS.CmdSetFormatStrUsbCdc = readerFormat;
                }
            }

            else if (rbSettCommSendIdHid.Checked)
            {
                readerFormat = m_CS.FormatStringToReaderUsbHid(tbSettCommHidUsbFormat.Text);

                if (readerFormat.Length <= 30)
                {
                    m_CS.CmdSetFormatStrUsbHid = readerFormat;
                }
            }

			// bgwUpdateFormat starts whenever it is idle, with no new-settings flag check and even
			// when nothing was stored above.
			if (bgwUpdateFormat.IsBusy != true)
			{
				// Start the asynchronous operation.
				bgwUpdateFormat.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Each token button appends its tag while the text is under 32 characters, then calls the
		/// Leave handler directly, so the change is converted and sent without the text box losing
		/// focus. The 32-character check applies to the human text, while the 30-character limit in
		/// the Leave handler applies to the converted string, so an appended tag can still be
		/// rejected there.
		/// </summary>
		private void btSettCommUsbIdCode_Click(object sender, EventArgs e)
		{
            if (tbSettCommHidUsbFormat.Text.Length < 32)
            {
                this.tbSettCommHidUsbFormat.AppendText("<ID>");
                tbSettCommHidUsbFormat_Leave(this, null);
            }
		}

		private void btSettCommUsbTagTypeHex_Click(object sender, EventArgs e)
		{
            if (tbSettCommHidUsbFormat.Text.Length < 32)
            {
                this.tbSettCommHidUsbFormat.AppendText("<TTH>");
                tbSettCommHidUsbFormat_Leave(this, null);
            }
		}

		private void btSettCommUsbTagTypeText_Click(object sender, EventArgs e)
		{
            if (tbSettCommHidUsbFormat.Text.Length < 32)
            {
                this.tbSettCommHidUsbFormat.AppendText("<TTT>");
                tbSettCommHidUsbFormat_Leave(this, null);
            }
		}

		private void btSettCommUsbCustomName_Click(object sender, EventArgs e)
		{
            if (tbSettCommHidUsbFormat.Text.Length < 32)
            {
                this.tbSettCommHidUsbFormat.AppendText("<SCN>");
                tbSettCommHidUsbFormat_Leave(this, null);
            }
		}

		private void btSettCommUsbHexIso_Click(object sender, EventArgs e)
		{
            if (tbSettCommHidUsbFormat.Text.Length < 32)
            {
                this.tbSettCommHidUsbFormat.AppendText("<IDH>");
                tbSettCommHidUsbFormat_Leave(this, null);
            }
        }

		/// <summary>
		/// Appends a six-character tag, so the text can reach 37 characters: a 31-character text
		/// passes the check and gains six more.
		/// </summary>
		private void btSettCommUsbHexIsoInvert_Click(object sender, EventArgs e)
		{
            if (tbSettCommHidUsbFormat.Text.Length < 32)
            {
                this.tbSettCommHidUsbFormat.AppendText("<IDHI>");
                tbSettCommHidUsbFormat_Leave(this, null);
            }
		}

		private void btSettCommUsbMfCode_Click(object sender, EventArgs e)
		{
            if (tbSettCommHidUsbFormat.Text.Length < 32)
            {
                this.tbSettCommHidUsbFormat.AppendText("<MFC>");
                tbSettCommHidUsbFormat_Leave(this, null);
            }
		}

		/// <summary>
		/// Like the other ISO-related buttons, this one is visible only when updateCommSettingsPage
		/// finds an ISO or HDX code-list flag set.
		/// </summary>
		private void btSettCommUsbCountryCode_Click(object sender, EventArgs e)
		{
            if (tbSettCommHidUsbFormat.Text.Length < 32)
            {
                this.tbSettCommHidUsbFormat.AppendText("<TCC>");
                tbSettCommHidUsbFormat_Leave(this, null);
            }
		}

        #endregion Conventional Functions

    }
}
