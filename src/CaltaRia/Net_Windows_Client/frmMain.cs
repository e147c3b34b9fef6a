/*
 * Runs the upload window: on load it fills the controls from the application settings, and each
 * device button builds a fresh BarcodeFunctions for the saved port, interrogates the scanner and
 * then reads codes, clears them or sets its clock. An upload turns the scanned codes into entities
 * and sends them with the saved store user and password to the saved web service URL. It then
 * opens the returned redirect page, and only after that can the device codes be cleared. Device
 * calls use the port stored in settings, not the combo box text, so a changed port takes effect
 * only after saving. Most change handlers just re-enable the save button.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using CaltaRia.Net_Windows_Client.BarcodeUpload;
using BarcodeLibrary;

namespace CaltaRia.Net_Windows_Client
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        #region Events - Controls

        /// <summary>
        /// Wraps SaveSettings so that any exception it raises becomes a warning box instead of
        /// propagating.
        /// </summary>
        private void btnSaveSettings_Click(object sender, EventArgs e)
        {
            try
            {
                SaveSettings();
            }
            catch
            {
                MessageBox.Show("Invalid", "Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnReadBarcodes_Click(object sender, EventArgs e)
        {
            // The button stays disabled for the whole read and is re-enabled in the finally block,
            // whether the upload succeeds, fails or throws.
            btnReadBarcodes.Enabled = false;
            
            try
            {
                var barcodeFunctions = new BarcodeFunctions(Properties.Settings.Default.DevicePort);
                // The interrogate reply is ignored; an exception from it, from the following
                // device calls or from the time adjustment lands in the outer catch and is
                // reported as a port problem.
                barcodeFunctions.Interrogate();
                var barcodeList = barcodeFunctions.GetBarcodes();
                // With time adjustment on, every timestamp is shifted by computer time minus
                // device time; if the device clock is 5 minutes behind, each scan moves 5 minutes
                // later. A null device time leaves timestamps unchanged.
                if (Properties.Settings.Default.AdjustTimeDifference)
                {
                    var devTime = barcodeFunctions.GetTime();
                    if (devTime.HasValue)
                    {
                        var difference = DateTime.Now - devTime.Value;
                        foreach (var barcode in barcodeList)
                            barcode.Timestamp = barcode.Timestamp.Add(difference);
                    }
                }

                // Errors from HandleBarcodes get their own message here, so they are not reported
                // as a missing device.
                try
                {
                    bool success = HandleBarcodes(barcodeList);
                    // Clearing is attempted only when HandleBarcodes returns true, which happens
                    // only after the redirect page was opened.
                    if (success)
                    {
                        //should we delete our barcodes from the device?
                        try
                        {
                            if (Properties.Settings.Default.DeleteBarcodesOnDevice)
                            {
                                //reinterrogate to wake up device
                                barcodeFunctions.Interrogate();
                                barcodeFunctions.ClearBarcodes();
                            }
                        }
                        catch (Exception)
                        {
                            //failed to delete, doesn't warrant any other action
                            MessageBox.Show("Could not clear barcodes on device", "Error", MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error in output handler!" + Environment.NewLine + ex.Message, "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Could not find device, check your saved COM Port!",
                        "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                btnReadBarcodes.Enabled = true;
            }
        }

        /// <summary>
        /// Sends all codes in one BeginTransaction call and returns true only when the service
        /// reports no error message and gives an absolute http or https redirect URL that the shell
        /// opens. Invalid UPCs are shown but do not stop the redirect. Any exception from the
        /// service or from starting the browser is shown and yields false.
        /// </summary>
        public bool HandleBarcodes(List<BarcodeDataResponse> barcodeList)
        {
                var barcodeEntities = new List<BarcodeEntity>(barcodeList.Count);
                foreach(var item in barcodeList)
                {
                    // Only the code text and timestamp are sent; the code type is dropped.
                    barcodeEntities.Add(new BarcodeEntity { Barcode=item.Code, Timestamp=item.Timestamp });
                }

                try
                {
                    ProcessLoginOrder service = new ProcessLoginOrder();
                    service.Url = Properties.Settings.Default.WebServiceUrl;
                    BeginTransactionStatus status = service.BeginTransaction(
                                            Properties.Settings.Default.DBDatabaseUser,
                                            Properties.Settings.Default.DBDatabasePassword,
                                            barcodeEntities.ToArray());

                    // A nonempty error message takes precedence: nothing else in the status is
                    // used and the method returns false.
                    if (!string.IsNullOrEmpty(status.ErrorMessage))
                    {
                        MessageBox.Show(@"There was an error:" + Environment.NewLine + status.ErrorMessage, @"Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        if(!string.IsNullOrEmpty(status.InvalidUPCs))
                        {
                            MessageBox.Show(@"There were some invalid UPCs that could not be loaded:" + Environment.NewLine + status.InvalidUPCs, @"Invalid UPCs",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }



                        Uri redirectUri;
                        // The URL must parse as absolute and use http or https, so the shell is
                        // only asked to open web pages, not files or other schemes.
                        if (!string.IsNullOrEmpty(status.RedirectUrl)
                            && Uri.TryCreate(status.RedirectUrl, UriKind.Absolute, out redirectUri)
                            && (redirectUri.Scheme == Uri.UriSchemeHttp || redirectUri.Scheme == Uri.UriSchemeHttps))
                        {
                            var process = new Process();
                            process.StartInfo.UseShellExecute = true;
                            process.StartInfo.FileName = redirectUri.AbsoluteUri;
                            process.Start();
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(@"Error contacting web service!" + Environment.NewLine + ex.Message, @"Connection error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            // Reached after an error message, a missing or unusable redirect URL, or a caught
            // exception.
            return false;

        }
        #endregion

        #region Initialization

        /// <summary>
        /// Rebuilds the port list from the names the system reports now, then shows the saved port
        /// as text even if it is not among them.
        /// </summary>
        private void LoadSettings()
        {
            cboDevicePort.Items.Clear();
            cboDevicePort.Items.AddRange(SerialPort.GetPortNames());
            cboDevicePort.Text = Properties.Settings.Default.DevicePort;
            chkDeleteAfterRead.Checked = Properties.Settings.Default.DeleteBarcodesOnDevice;
            txtDBUser.Text = Properties.Settings.Default.DBDatabaseUser;
            txtDBPassword.Text = Properties.Settings.Default.DBDatabasePassword;
            txtWebServiceUrl.Text = Properties.Settings.Default.WebServiceUrl;

        }

        /// <summary>
        /// Refreshes the port list, copies each control back into the settings and persists them;
        /// an exception from Save skips the confirmation message.
        /// </summary>
        private void SaveSettings()
        {
            cboDevicePort.Items.Clear();
            cboDevicePort.Items.AddRange(SerialPort.GetPortNames());

            Properties.Settings.Default.DevicePort = cboDevicePort.Text;
            Properties.Settings.Default.OutputHandler = 4; // always web services!;
            Properties.Settings.Default.DeleteBarcodesOnDevice = chkDeleteAfterRead.Checked;
            Properties.Settings.Default.DBDatabaseUser = txtDBUser.Text;
            Properties.Settings.Default.DBDatabasePassword = txtDBPassword.Text;
            Properties.Settings.Default.WebServiceUrl = txtWebServiceUrl.Text;

            Properties.Settings.Default.Save();
            MessageBox.Show("Settings Saved", "Valsadex's Order Upload", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        /// <summary>
        /// Shared target of the change handlers; it only re-enables the save button.
        /// </summary>
        private void DirtySettings()
        {
            btnSaveSettings.Enabled = true;
        }

        private void rdoTextBox_CheckedChanged(object sender, EventArgs e)
        {
            DirtySettings();
        }

        private void rdoKeyStrokes_CheckedChanged(object sender, EventArgs e)
        {
            DirtySettings();
        }

        private void rdoFile_CheckedChanged(object sender, EventArgs e)
        {
            DirtySettings();
        }

        private void rdoSQL_CheckedChanged(object sender, EventArgs e)
        {
            DirtySettings();
        }

        private void rdoWebService_CheckedChanged(object sender, EventArgs e)
        {
            DirtySettings();
        }

        private void chkDeleteAfterRead_CheckedChanged(object sender, EventArgs e)
        {
            DirtySettings();
        }

        private void chkExecuteProgram_CheckedChanged(object sender, EventArgs e)
        {
            DirtySettings();
        }

        private void txtExecuteProgram_TextChanged(object sender, EventArgs e)
        {
            DirtySettings();
        }

        private void cboDevicePort_SelectedIndexChanged(object sender, EventArgs e)
        {
            DirtySettings();
        }

        private void txtPrefix_TextChanged(object sender, EventArgs e)
        {
            DirtySettings();
        }

        private void txtSuffix_TextChanged(object sender, EventArgs e)
        {
            DirtySettings();
        }

        private void chkAdjustTime_CheckedChanged(object sender, EventArgs e)
        {
            DirtySettings();
        }

        private void txtStringSeparator_TextChanged(object sender, EventArgs e)
        {
            DirtySettings();
        }

        /// <summary>
        /// Loads the settings into the controls and gives every tab the system control colour
        /// instead of the transparent background set in the designer.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            LoadSettings();
            foreach (TabPage tab in tabControl1.TabPages)
                tab.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Interrogates before clearing, as the upload does; since ClearBarcodes discards the
        /// reply, the success message means only that no call threw.
        /// </summary>
        private void btnClearDeviceBarcodes_Click(object sender, EventArgs e)
        {
            try
            {
                var barcodeFunctions = new BarcodeFunctions(Properties.Settings.Default.DevicePort);
                barcodeFunctions.Interrogate();
                barcodeFunctions.ClearBarcodes();
                MessageBox.Show("Barcodes on device cleared", "Valsadex's Order Upload", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                MessageBox.Show("Could not find device, check your saved COM Port!",
                        "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void txtWebServiceUrl_TextChanged(object sender, EventArgs e)
        {
            DirtySettings();
        }

        /// <summary>
        /// Forwards to the clear handler, which never reads its sender or arguments, so the null
        /// values are not used.
        /// </summary>
        private void btnClearScanner_Click(object sender, EventArgs e)
        {
            btnClearDeviceBarcodes_Click(null,null);
        }

        /// <summary>
        /// Opens the link label's own text through the shell; any failure is ignored.
        /// </summary>
        private void lnkCaltaRiaBottom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                var process = new Process();
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.FileName = lnkCaltaRiaBottom.Text;
                process.Start();
            }
            catch (Exception)
            {
                //couldn't do it, who cares
            }
        }

        /// <summary>
        /// This is the handler the designer attaches to the save button; unlike
        /// btnSaveSettings_Click it does not catch exceptions from SaveSettings.
        /// </summary>
        private void btnSaveSettings_Click_1(object sender, EventArgs e)
        {
            SaveSettings();
        }

        /// <summary>
        /// The device receives DateTime.Now at the moment SetTime runs, while the message formats a
        /// fresh DateTime.Now afterwards with the general "G" format, so the two can differ by the
        /// time the serial calls took.
        /// </summary>
        private void btnSyncDeviceClock_Click(object sender, EventArgs e)
        {
            btnSyncDeviceClock.Enabled = false;
            try
            {
                var barcodeFunctions = new BarcodeFunctions(Properties.Settings.Default.DevicePort);
                barcodeFunctions.Interrogate();
                barcodeFunctions.SyncClock();
                MessageBox.Show("Device clock set to " + DateTime.Now.ToString("G"), "Valsadex's Order Upload", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception)
            {
                MessageBox.Show("Could not find device, check your saved COM Port!",
                        "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                btnSyncDeviceClock.Enabled = true;
            }
        }

    }
}
