using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using BarcodeLibrary;
using CaltaRia.Net_Windows_Client;
using CaltaRia.Net_Windows_Client.Properties;
using Xunit;

namespace OrderUpload.Tests
{
    public class frmMainTests : IDisposable
    {
        private readonly StandIn scanner = StandIn.Scanner("8 036000291452", "11 4006381333931", "8 036000291452", "1 ABC-123");
        private readonly StandIn store = StandIn.Store("demo", "secret");

        public void Dispose()
        {
            scanner.Dispose();
            store.Dispose();
        }

        private static Control Find(Form form, string name)
        {
            // Searches child controls recursively and takes the first match. A name with no match
            // throws IndexOutOfRangeException.
            return form.Controls.Find(name, true)[0];
        }

        /// <summary>Uploads the scans as the Upload Order button does; returns the boxes shown.</summary>
        private List<string> HandleScannedBarcodes(string password, out bool success)
        {
            Settings.Default.WebServiceUrl = store.Address;
            Settings.Default.DBDatabaseUser = "demo";
            Settings.Default.DBDatabasePassword = password;
            var barcodes = new BarcodeFunctions(scanner.Address).GetBarcodes();
            var handled = false;
            // An out parameter cannot be assigned inside a lambda, so the result passes through
            // the local handled first.
            var boxes = MessageBoxes.CloseEach(() => handled = new frmMain().HandleBarcodes(barcodes));
            success = handled;
            return boxes;
        }

        [Fact]
        public void HandleBarcodesPlacesTheOrderAndReportsInvalidCodes()
        {
            bool success;
            var boxes = HandleScannedBarcodes("secret", out success);

            // ABC-123 is listed as invalid, yet the order is still expected to be placed.
            Assert.Contains("Invalid UPCs: There were some invalid UPCs that could not be loaded:" + Environment.NewLine + "ABC-123", boxes);
            // The order page is read back as HTML. 036000291452 was scanned twice, so its row
            // shows 2, and the other valid code shows 1.
            var order = new WebClient().DownloadString(store.Address.Replace("ProcessLoginOrder.asmx", "order/1"));
            Assert.Contains("<p>User: demo</p>", order);
            Assert.Contains("<td>036000291452</td><td>2</td>", order);
            Assert.Contains("<td>4006381333931</td><td>1</td>", order);
        }

        [Fact]
        public void HandleBarcodesShowsTheStoresErrorForAWrongPassword()
        {
            bool success;
            var boxes = HandleScannedBarcodes("wrong", out success);

            Assert.False(success);
            // Exactly one box is expected, and its text carries the store's own message.
            Assert.Equal(new[] { "Error: There was an error:" + Environment.NewLine + "Wrong store user or password." }, boxes);
        }

        [Fact]
        public void UploadOrderTellsOfAWrongSavedPort()
        {
            Settings.Default.DevicePort = scanner.Address + "-missing";
            using (var form = new frmMain())
            {
                form.Show();
                var boxes = MessageBoxes.CloseEach(((Button)Find(form, "btnReadBarcodes")).PerformClick);

                Assert.Equal(new[] { "Error: Could not find device, check your saved COM Port!" }, boxes);
            }
        }

        [Fact]
        public void SaveSettingsKeepsWhatWasTypedForTheNextStart()
        {
            // A fresh user name per run keeps a value saved by an earlier run from passing the
            // check.
            var user = "user-" + Guid.NewGuid().ToString("N");
            using (var form = new frmMain())
            {
                form.Show();
                Find(form, "cboDevicePort").Text = scanner.Address;
                Find(form, "txtDBUser").Text = user;
                MessageBoxes.CloseEach(((Button)Find(form, "btnSaveSettings")).PerformClick);
            }
            // Reload rereads the saved settings, so the second form sees only what btnSaveSettings
            // stored.
            Settings.Default.Reload();

            using (var next = new frmMain())
            {
                next.Show();
                Assert.Equal(scanner.Address, Find(next, "cboDevicePort").Text);
                Assert.Equal(user, Find(next, "txtDBUser").Text);
            }
        }
    }
}
