/*
 * Links the settings wizard to a USB CDC serial device and lets the wizard move on only while that
 * link holds. The constructor lists the accepted VID/PID pairs, attaches the connection handlers
 * and starts monitoring. The add and remove handlers set m_deviceConnected and m_CS, which the
 * communication-page timer and the page-changing handler read to decide navigation. Received text
 * builds up in m_receivedData. Removing a device, or connecting more than one, shows an error and
 * exits the application.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using System.IO.Ports;
using DevComponents.DotNetBar;
using System.Management;
using System.Security.AccessControl;
using System.Resources;
using System.Globalization;
using UpdateCs;
using System.Reflection;

namespace HandheldSettings
{
    public partial class frmAsciiSettings : Office2007Form
    {
        /// <summary>
        /// Loads resources named "Bootloader.frmAsciiSettings" from the assembly that contains this
        /// form.
        /// </summary>
        ResourceManager LocRM = new ResourceManager("Bootloader.frmAsciiSettings", typeof(frmAsciiSettings).Assembly);
        private TextWizard57x textWizard = new TextWizard57x();

        public frmAsciiSettings()
        {
            this.InitializeComponent();

            // The culture is fixed to en-US whatever the system setting is, so textWizard receives
            // "en" as its language code.
            this.currentCulture = new System.Globalization.CultureInfo("en-US");
            this.textWizard.SelectLanguageStrInput = this.currentCulture.TwoLetterISOLanguageName;

            List<UsbCdcCommunication.UsbCdcVidPid> usbCdcVidPidList = new List<UsbCdcCommunication.UsbCdcVidPid>();
            usbCdcVidPidList.Add(new UsbCdcCommunication.UsbCdcVidPid("306A", "6004"));
            usbCdcVidPidList.Add(new UsbCdcCommunication.UsbCdcVidPid("306A", "6006"));

            // Handlers are attached before Start, so any device events raised once monitoring
            // begins reach them.
            this.m_usbCdc = new UsbCdcCommunication(usbCdcVidPidList);
            this.m_usbCdc.OnDataReceived += this.m_usbCdc_OnDataReceived;
            this.m_usbCdc.OnAddCdcDevice += this.m_usbCdc_OnAddCdcDevice;
            this.m_usbCdc.OnRemoveCdcDevice += this.m_usbCdc_OnRemoveCdcDevice;
            this.m_usbCdc.OnNoCdcDevice += this.m_usbCdc_OnNoCdcDevice;

            this.m_usbCdc.Start();

            this.frmAsciiSettingsSetText();
        }

        private void frmAsciiSettingsSetText()
        {
        }

        private void m_usbCdc_OnNoCdcDevice()
        {
            // This reports only a loss after a connection; at startup with no device nothing
            // happens and the wizard keeps waiting.
            if (this.m_deviceConnected)
            {
                MessageBox.Show(this.textWizard.Lid57xDisconnected + this.textWizard.UsbPleaseReconnect, this.textWizard.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }

        private void m_usbCdc_OnRemoveCdcDevice(int numberOfDevices, string[] removedPortNames)
        {
            // Any removal ends the application, whatever the remaining device count is; m_CS is
            // cleared before the exit.
            MessageBox.Show(this.textWizard.Lid57xDisconnected + this.textWizard.UsbPleaseReconnect, this.textWizard.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.m_CS = null;
            Application.Exit();
        }

        private void m_usbCdc_OnAddCdcDevice(int numberOfDevices, string[] lastAddedPortNames)
        {
            // With two or more devices the flag is cleared so the polling timer cannot advance,
            // then the application exits; a count of zero changes nothing.
            if (numberOfDevices > 1)
            {
                this.m_deviceConnected = false;
                MessageBox.Show(this.textWizard.Lid57xConnectJustOneDevice, this.textWizard.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }

            if (numberOfDevices == 1)
            {
                this.m_deviceConnected = true;
                // A fresh CmdSum is created for each connection; its FirmwareVersionKnown and
                // ConfigCknown flags later gate the page refreshes.
                this.m_CS = new CmdSum();
            }

        }

        private void m_usbCdc_OnDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort sp = ((SerialPort)sender);
            // ReadExisting returns only what is buffered now, so appending lets a reply that
            // arrives over several events build up in full.
            m_receivedData += sp.ReadExisting();
        }

        private void wizPagCommunication_AfterPageDisplayed(object sender, WizardPageChangeEventArgs e)
        {
            // A new timer is created each time this page is shown. It polls every 200 ms and
            // advances the wizard once a device is connected; leaving the page stops it.
            this.checkDeviceConnected = new System.Windows.Forms.Timer();
            this.checkDeviceConnected.Interval = 200;
            this.checkDeviceConnected.Tick += this.checkDeviceConnected_Tick;
            this.checkDeviceConnected.Start();
        }

        private void checkDeviceConnected_Tick(object sender, EventArgs e)
        {
            if (this.m_deviceConnected == true)
            {
                // The timer stops before navigating, so one connection triggers a single
                // NavigateNext rather than one every 200 ms.
                this.checkDeviceConnected.Stop();
                this.wizPagCommunication.NextButtonEnabled = eWizardButtonState.True;
                this.wizSettingsGr252.NavigateNext();
            }
        }

        private void wizSettingsGr252_WizardPageChanging(object sender, WizardCancelPageChangeEventArgs e)
        {
            if (e.OldPage == this.wizPagWelcome && this.m_deviceConnected == true)
            {
                // With a device already connected, leaving the welcome page jumps straight to the
                // test page, skipping the communication page and its timer.
                e.NewPage = this.wizPagTestCommunication;
            }
            else if (e.OldPage == this.wizPagTestCommunication && this.m_deviceConnected && e.NewPage == this.wizPagSelecReadList && this.m_CS.FirmwareVersionKnown && this.m_CS.ConfigCknown)
            {
                // Each branch refreshes its target page only on that exact forward step, with a
                // device connected and CmdSum reporting both firmware version and configuration
                // known; Back or other jumps leave pages untouched.
                this.updateReadlistPage();
            }
            else if (e.OldPage == this.wizPagSelecReadList && this.m_deviceConnected && e.NewPage == this.wizPagSelectGeneralSettings && this.m_CS.FirmwareVersionKnown && this.m_CS.ConfigCknown)
            {
                this.updateGeneralSettingsPage();
            }
            else if (e.OldPage == this.wizPagSelectGeneralSettings && this.m_deviceConnected && e.NewPage == this.wizPagSelecSave && this.m_CS.FirmwareVersionKnown && this.m_CS.ConfigCknown)
            {
                this.UpdateSaveSettings();
            }
            else if (e.OldPage == this.wizPagSelecSave && this.m_deviceConnected && e.NewPage == this.wizPagSelecCommSett && this.m_CS.FirmwareVersionKnown && this.m_CS.ConfigCknown)
            {
                this.updateCommSettingsPage();
            }
            else if (e.OldPage == this.wizPagSelecCommSett && this.m_deviceConnected && e.NewPage == this.wizPagBle && this.m_CS.FirmwareVersionKnown && this.m_CS.ConfigCknown)
            {
                this.updateCommBlePage();
            }

            if (e.OldPage == this.wizPagCommunication)
            {
                // The timer from AfterPageDisplayed stops whenever this page is left by any route,
                // so it cannot call NavigateNext from another page.
                this.checkDeviceConnected.Stop();
            }

            if (e.NewPage == this.wizPagFinish)
            {
                // Monitoring stops on entering the finish page, and Cancel is disabled there.
                this.m_usbCdc.Stop();
                this.wizPagFinish.CancelButtonEnabled = eWizardButtonState.False;
            }
        }

    }
}
