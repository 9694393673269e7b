/*
 * Drives Form1 through the Harness helpers and asserts what it shows, stores and prints. Payments
 * written to the account file are pulled in by a download tick, read back from the database after
 * a restart, printed one per print tick to the captured console, and filtered by the search
 * controls. Each test begins with no database file and a fresh captured console because of the
 * Harness set-up, so state carries over only between Start and Restart inside one test. Restart
 * closes every open window first, so a form reference taken before it belongs to a closed window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using paypal.wrPaypal;

namespace paypal.Tests
{
    [TestFixture]
    public class Form1Tests : Harness
    {
        /// <summary>
        /// Multi-line grid cells, labels and addresses are compared against Environment.NewLine
        /// joins, so these expectations follow the platform's line ending.
        /// </summary>
        static readonly string NL = Environment.NewLine;

        /// <summary>
        /// Payment A is 20 minutes old with two items and B is 10 minutes old with one; the tests
        /// expect the grid to list B in row 0 and A in row 1, and printing to start with A.
        /// </summary>
        static Form1 TwoPayments()
        {
            return Downloaded(
                Payment("A", DateTime.Now.AddMinutes(-20), "Ann", "Archer", "Widget", "Gadget"),
                Payment("B", DateTime.Now.AddMinutes(-10), "Bob", "Baker", "Sprocket"));
        }

        // Start

        [Test]
        public void StartListsStoredPayments()
        {
            TwoPayments();
            // Restart closes the form TwoPayments left open and starts a new one on the same
            // database.
            Form1 form = Restart();
            Assert.IsTrue(form.Visible);
            // The assertion expects the login stored by the download to survive the restart, so no
            // configuration window opens.
            Assert.IsFalse(Application.OpenForms.OfType<fConfiguration>().Any(), "a login is stored");
            DataGridView grid = Grid(form);
            Assert.AreEqual(2, grid.Rows.Count);
            Assert.AreEqual("bob@example.org", grid["Payer", 0].Value);
            // The items of one payment are joined into one cell with new lines; row 1 is Ann's
            // payment, with Widget then Gadget.
            Assert.AreEqual("Widget" + NL + "Gadget", grid["Item(s)", 1].Value);

            form.Close();
            // Overwriting the database file with plain text makes the next start face an
            // unreadable file, which must still show the form, with an empty grid.
            File.WriteAllText(Path.Combine(Application.StartupPath, "data", "data.mdb"), "not a database");
            form = Start();
            Assert.IsTrue(form.Visible, "a database that can't be read still starts");
            Assert.AreEqual(0, Grid(form).Rows.Count);
        }

        [Test]
        public void HideSearchFoldsTheSearchRowAway()
        {
            Form1 form = Start();
            // Row 2 of this layout holds the search controls: hiding collapses it to height 0 and
            // showing again restores 83.
            TableLayoutPanel layout = Get<TableLayoutPanel>(form, "tableLayoutPanel1");
            Click(form, "bShowHideSearch");
            Assert.AreEqual(0f, layout.RowStyles[2].Height);
            Assert.AreEqual("Show Search", Get<Button>(form, "bShowHideSearch").Text);
            Click(form, "bShowHideSearch");
            Assert.AreEqual(83f, layout.RowStyles[2].Height);
            Assert.AreEqual("Hide Search", Get<Button>(form, "bShowHideSearch").Text);
        }

        // Database and configuration

        [Test]
        public void ConfigurationIsKeptAcrossRestart()
        {
            Form1 form = TwoPayments();
            // Read before the restart so the restored value can be compared; comparing through
            // ToString ignores sub-second parts.
            DateTime lastDownloaded = Get<DateTime>(form, "dtLastDownloaded");
            form.returnAddress = "Shop" + NL + "2 Low Road";
            form.logoLocation = @"C:\logos\shop.bmp";
            form.showItem = false;
            // Pausing both before the restart checks that the paused state comes back too: the
            // buttons read Resume and neither timer runs.
            Click(form, "bPauseDownloads");
            Click(form, "bPausePrinting");

            form = Restart();
            Assert.AreEqual(Login, form.paypalLogin);
            Assert.AreEqual("Shop" + NL + "2 Low Road", form.returnAddress);
            Assert.AreEqual(@"C:\logos\shop.bmp", form.logoLocation);
            Assert.IsFalse(form.showItem);
            // These two flags were left untouched and are expected to be true after the restart.
            Assert.IsTrue(form.showBuyerId && form.showTransactionId);
            Assert.AreEqual(lastDownloaded.ToString(), Get<DateTime>(form, "dtLastDownloaded").ToString());
            Assert.IsTrue(Get<bool>(form, "everDownloaded"));
            Assert.AreEqual("Resume Downloads", Get<Button>(form, "bPauseDownloads").Text);
            Assert.AreEqual("Resume Printing", Get<Button>(form, "bPausePrinting").Text);
            Assert.IsFalse(Get<Timer>(form, "tDownload").Enabled || Get<Timer>(form, "tPrint").Enabled);
        }

        [Test]
        public void ShowLast100ShowsTheNewestHundredAndShowAllEvery()
        {
            // 101 payments one second apart starting 25 minutes ago, so T100 is the newest and T0
            // the oldest.
            Form1 form = Downloaded(Enumerable.Range(0, 101)
                .Select(i => Payment("T" + i, DateTime.Now.AddMinutes(-25).AddSeconds(i), "P" + i, "Archer", "Widget")).ToArray());
            // Show Last 100 drops only the oldest payment, P0: row 0 is P100 and row 99 is P1.
            Click(form, "bShowLast100");
            Assert.AreEqual(100, Grid(form).Rows.Count);
            Assert.AreEqual("p100@example.org", Grid(form)["Payer", 0].Value);
            Assert.AreEqual("p1@example.org", Grid(form)["Payer", 99].Value);
            Click(form, "bShowAll");
            Assert.AreEqual(101, Grid(form).Rows.Count);
        }

        [Test]
        public void RefusedStatementGivesNoRows()
        {
            Form1 form = Start();
            // A statement the database rejects gives an empty list from readDB and null from
            // queryDB rather than an exception.
            Assert.AreEqual(0, form.readDB("SELECT Missing FROM transactions").Count);
            Assert.IsNull(form.queryDB("SELECT * FROM missing"));
        }

        // Download

        [Test]
        public void DownloadStoresNewPaymentsOnce()
        {
            PaymentTransactionType notAuctioned = Payment("B", DateTime.Now.AddMinutes(-10), "Bob", "Baker", "Sprocket");
            // Without auction info B has no buyer ID, and it must still be stored.
            notAuctioned.PaymentItemInfo.Auction = null;
            // With OLD at 40 minutes, the assertions expect only A and B to be stored by the first
            // download.
            Form1 form = Downloaded(
                Payment("A", DateTime.Now.AddMinutes(-20), "Ann", "Archer", "Widget", "Gadget"),
                notAuctioned,
                Payment("OLD", DateTime.Now.AddMinutes(-40), "Old", "Order", "Anvil"));
            StringAssert.StartsWith("2 Transaction(s) Downloaded (", Status(form));
            Assert.AreEqual(2, Grid(form).Rows.Count);
            // A repeated download must not duplicate anything: still 2 transactions and 3 item
            // rows, A's two plus B's one.
            Download(form);
            Assert.AreEqual(2, form.readDB("SELECT ID FROM transactions").Count);
            Assert.AreEqual(3, form.readDB("SELECT Name FROM PaymentItemType").Count);
            Download(form);
            // With nothing new, the status says so instead of giving a count.
            StringAssert.StartsWith("No new transactions to download (", Status(form));
        }

        [Test]
        public void PauseButtonsStopAndRestartTheirTimers()
        {
            Form1 form = Start();
            foreach (string part in new[] { "Downloads", "Printing" })
            {
                // Each button suffix maps to its timer; a click toggles both the timer and the
                // button text, so two clicks return to the starting state.
                Timer timer = Get<Timer>(form, part == "Downloads" ? "tDownload" : "tPrint");
                Click(form, "bPause" + part);
                Assert.IsFalse(timer.Enabled);
                Assert.AreEqual("Resume " + part, Get<Button>(form, "bPause" + part).Text);
                Click(form, "bPause" + part);
                Assert.IsTrue(timer.Enabled);
                Assert.AreEqual("Pause " + part, Get<Button>(form, "bPause" + part).Text);
            }
        }

        // Printing

        [Test]
        public void PrintTimerPrintsEachUnprintedPaymentOnce()
        {
            Form1 form = TwoPayments();
            ComboBox printers = Get<ComboBox>(form, "LabelWriterCmb");
            Assert.AreEqual("DYMO LabelWriter Twin Turbo", printers.SelectedItem);

            // Each PrintNext is one print tick; the label text arrives through Console.Out, which
            // Harness captures in printed.
            PrintNext(form);
            string label = printed.ToString();
            StringAssert.Contains("[Return Address] Example Traders" + NL, label);
            // The empty Street2 appears as a blank line between street and city, and the country
            // name is printed rather than the code GB.
            StringAssert.Contains("[Address] Ann Archer" + NL + "1 High Street" + NL + NL + "Leeds" + NL + "West Yorkshire" + NL + "LSA" + NL + "United Kingdom", label);
            // A has two items, printed as the first item name followed by the count.
            StringAssert.Contains("[item] Widget (2 items)" + NL, label);
            StringAssert.Contains("[buyerid] buyerA" + NL, label);
            StringAssert.Contains("[transactionId] A" + NL, label);
            // Only A is marked printed after the first tick; rows are read in ID order, A before
            // B.
            Assert.AreEqual(new[] { true, false }, form.readDB("SELECT Printed FROM transactions ORDER BY ID").Cast<object[]>().Select(r => r[0]).ToArray());

            PrintNext(form);
            // The second tick prints B, checked only in the text added after the first label.
            StringAssert.Contains("[transactionId] B" + NL, printed.ToString().Substring(label.Length));
            string both = printed.ToString();
            // A third tick, with nothing left unprinted, must add no text.
            PrintNext(form);
            Assert.AreEqual(both, printed.ToString());
        }

        [Test]
        public void FieldsNotShownPrintEmpty()
        {
            Form1 form = TwoPayments();
            // With the flags off, the field labels still print, with empty values.
            form.showBuyerId = form.showItem = form.showTransactionId = false;
            PrintNext(form);
            StringAssert.Contains("[item] " + NL + "[buyerid] " + NL + "[transactionId] " + NL, printed.ToString());
        }

        [Test]
        public void PrintColumnPrintsAgain()
        {
            Form1 form = TwoPayments();
            PrintNext(form);
            PrintNext(form);
            string before = printed.ToString();
            // Column 8 is the print cell and row 1 holds A, so A's label prints again although it
            // is already marked printed.
            ClickCell(form, 8, 1);
            StringAssert.Contains("[transactionId] A" + NL, printed.ToString().Substring(before.Length));
        }

        // Configuration window

        [Test]
        public void ConfigurationWindowSetsLoginAndReturnAddress()
        {
            // The account holds one payment but the database has no login yet, so Start opens the
            // configuration window.
            Account(Payment("A", DateTime.Now.AddMinutes(-5), "Ann", "Archer", "Widget"));
            Form1 form = Start();
            fConfiguration config = Application.OpenForms.OfType<fConfiguration>().Single();
            Get<TextBox>(config, "tbPaypalLogin").Text = Login;
            Get<TextBox>(config, "tbReturnAddress").Text = "Corner Shop";
            // Saving hands the login to the open Form1, and the next download uses it.
            Click(config, "bSave");
            Assert.AreEqual(Login, form.paypalLogin);

            Download(form);
            StringAssert.StartsWith("1 Transaction(s) Downloaded (", Status(form));
            PrintNext(form);
            StringAssert.Contains("[Return Address] Corner Shop" + NL, printed.ToString());
        }

        // Details window

        [Test]
        public void DetailsShowsThePayment()
        {
            DateTime paid = DateTime.Now.AddMinutes(-20);
            Form1 form = Downloaded(Payment("A", paid, "Ann", "Archer", "Widget", "Gadget"));
            // Column 7 of row 0 opens the details window for that payment.
            ClickCell(form, 7, 0);
            details window = Application.OpenForms.OfType<details>().Single();
            // Amounts use the current culture's currency format; net is gross 12.50 minus fee
            // 0.66, which is 11.84.
            Assert.AreEqual(String.Format("{0:C}", 12.50m), window.lTotalAmount.Text);
            Assert.AreEqual(String.Format("{0:C}", 0.66m), window.lFeeAmount.Text);
            Assert.AreEqual(String.Format("{0:C}", 11.84m), window.lNetAmount.Text);
            Assert.AreEqual(paid.ToString(), window.lDateTime.Text);
            // Unlike the printed label, this address leaves out the blank Street2 line.
            Assert.AreEqual("Ann Archer" + NL + "1 High Street" + NL + "Leeds" + NL + "West Yorkshire" + NL + "LSA" + NL + "United Kingdom", window.lPostalAddress.Text);
            Assert.AreEqual("buyerA", window.lEbayBuyerID.Text);
            Assert.AreEqual(new[] { "N1 Widget", "N2 Gadget" },
                window.dgvItems.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Num"].Value + " " + r.Cells["Name"].Value).ToArray());
        }

        // Search

        [Test]
        public void SearchFindsPaymentsInTheDateRangeAndText()
        {
            // Fixed January 2026 dates let the date pickers bracket some payments and exclude
            // others.
            Account(
                Payment("TXA", new DateTime(2026, 1, 2, 12, 0, 0), "Ann", "Archer", "Widget"),
                Payment("TXB", new DateTime(2026, 1, 5, 12, 0, 0), "Bob", "Baker", "Widget"),
                Payment("TXC", new DateTime(2026, 1, 10, 12, 0, 0), "Cat", "Cole", "Widget"));
            Form1 form = Start();
            form.paypalLogin = Login;
            // Instead of a first download, the form is set up as if it last downloaded on 1
            // January, so payments from 2, 5 and 10 January are all stored.
            Set(form, "everDownloaded", true);
            Set(form, "dtLastDownloaded", new DateTime(2026, 1, 1));
            Download(form);
            form = Restart();
            // 3 to 11 January excludes TXA, dated the 2nd, leaving TXB and TXC.
            Get<DateTimePicker>(form, "dtpFromDate").Value = new DateTime(2026, 1, 3);
            Get<DateTimePicker>(form, "dtpToDate").Value = new DateTime(2026, 1, 11);
            ComboBox lookIn = Get<ComboBox>(form, "cbIn");
            TextBox lookFor = Get<TextBox>(form, "tbLookFor");

            // Sets the column and text, runs the search and returns the payers in grid order,
            // newest first.
            Func<string, string, string> search = (choice, text) =>
            {
                lookIn.SelectedItem = choice;
                lookFor.Text = text;
                Click(form, "bSearch");
                return string.Join(",", Grid(form).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Payer"].Value));
            };
            Assert.AreEqual("cat@example.org,bob@example.org", search("Transaction ID", ""));
            Assert.AreEqual("bob@example.org", search("Transaction ID", "XB"));
            // Ann's payment lies outside the date range, so a matching name still gives no rows.
            Assert.AreEqual("", search("First Name", "Ann"));
            // Text matches part of a field, as Ca does in Cat and XB in TXB.
            Assert.AreEqual("cat@example.org", search("First Name", "Ca"));
            Assert.AreEqual("bob@example.org", search("Last Name", "Bak"));
            Assert.AreEqual("cat@example.org", search("Email", "cat@"));
            // Postal codes are LS followed by the ID, so LSTXB picks Bob.
            Assert.AreEqual("bob@example.org", search("Postal Code", "LSTXB"));
        }
    }
}
