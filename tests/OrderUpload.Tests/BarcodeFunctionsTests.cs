using System;
using System.Linq;
using BarcodeLibrary;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OrderUpload.Tests
{
    public class BarcodeFunctionsTests : IDisposable
    {
        private readonly StandIn scanner = StandIn.Scanner("8 036000291452", "1 ABC-123");

        public void Dispose()
        {
            scanner.Dispose();
        }

        [Fact]
        public void GetBarcodesReadsCodesTypesAndTimestamps()
        {
            var barcodeFunctions = new BarcodeFunctions(scanner.Address);
            Assert.NotNull(barcodeFunctions.Interrogate());

            var barcodes = barcodeFunctions.GetBarcodes();

            // The leading number of each seeded line is expected back as a type name, 8 as UPCA
            // and 1 as Code 39, and the rest of the line as the code.
            Assert.Equal(new[] { "036000291452", "ABC-123" }, barcodes.Select(b => b.Code));
            Assert.Equal(new[] { "UPCA", "Code 39" }, barcodes.Select(b => b.CodeType));
            // Timestamps are only checked against a one-minute window ending now.
            Assert.All(barcodes, b => Assert.InRange(b.Timestamp, DateTime.Now.AddMinutes(-1), DateTime.Now));
        }

        [Fact]
        public void GetBarcodesReadsAReplyThatArrivesInSeveralPieces()
        {
            // 300 scans make a reply longer than one read of the line returns.
            var scans = Enumerable.Range(0, 300).Select(i => "8 " + (360002910000 + i)).ToArray();
            using (var full = StandIn.Scanner(scans))
            {
                var barcodes = new BarcodeFunctions(full.Address).GetBarcodes();

                Assert.Equal(300, barcodes.Count);
                // The codes run from 360002910000 to 360002910000 + 299 = 360002910299, so the
                // last one shows that the tail of the reply was read.
                Assert.Equal("360002910299", barcodes.Last().Code);
            }
        }

        [Fact]
        public void CommandsWorkAgainAfterTheDeviceDidNotAnswer()
        {
            var barcodeFunctions = new BarcodeFunctions(scanner.Address);
            scanner.Signal("STOP");
            Assert.Throws<TimeoutException>(() => barcodeFunctions.Interrogate());
            scanner.Signal("CONT");

            Assert.NotNull(barcodeFunctions.Interrogate());
        }

        [Fact]
        public void ClearBarcodesLeavesNothingToRead()
        {
            var barcodeFunctions = new BarcodeFunctions(scanner.Address);
            barcodeFunctions.Interrogate();
            barcodeFunctions.ClearBarcodes();

            Assert.Empty(barcodeFunctions.GetBarcodes());
        }

        [Fact]
        public void SetTimeIsReadBackByGetTime()
        {
            var barcodeFunctions = new BarcodeFunctions(scanner.Address);
            var set = new DateTime(2031, 12, 30, 23, 58, 59);
            barcodeFunctions.SetTime(set);

            DateTime? read = barcodeFunctions.GetTime();

            // The five-second window allows for time passing between SetTime and GetTime. A null
            // result fails at read.Value.
            Assert.InRange(read.Value, set, set.AddSeconds(5));
        }
    }
}
