/*
 * Supplies the shared test scaffolding: each test starts with no database file, no account file
 * and Console.Out redirected into printed, and tear-down closes every window and restores the
 * console. Form1's private fields and handlers are reached by reflection. A timer tick is run by
 * calling its tick handler and then pumping messages until the matching background worker is idle,
 * so completion handlers run on the test thread. Payment builds payments of a fixed shape whose
 * email, postal code and buyer ID derive from the name and ID, and Account writes them as XML for
 * Login.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using NUnit.Framework;
using paypal.wrPaypal;

namespace paypal.Tests
{
    // Starts Form1 on a new database, drives its private handlers as its controls and timers do,
    // and keeps payments for the PayPal stand-in's account.
    public abstract class Harness
    {
        protected const string Login = "shop@example.com";
        protected StringWriter printed;
        private TextWriter console;

        [SetUp]
        public void NewDatabase()
        {
            // Without the database file, Form1 begins on a new database; a missing file is not an
            // error for File.Delete.
            File.Delete(Path.Combine(Application.StartupPath, "data", "data.mdb"));
            // The folder is created first so that the delete below and Account can find it.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "paypal"));
            File.Delete(Path.Combine(Application.StartupPath, "paypal", Login + ".xml"));
            // The previous writer is kept so tear-down can restore it; everything written to the
            // console during the test collects in printed.
            console = Console.Out;
            printed = new StringWriter();
            Console.SetOut(printed);
        }

        [TearDown]
        public void CloseWindows()
        {
            CloseAll();
            Console.SetOut(console);
        }

        private static void CloseAll()
        {
            // Copied with ToList because closing a form removes it from Application.OpenForms
            // while the list is being walked.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
        }

        protected static Form1 Start()
        {
            Form1 form = new Form1();
            form.Show();
            // DoEvents lets the load handling, and any window it opens, run before the form is
            // returned.
            Application.DoEvents();
            return form;
        }

        // The program closed and started again.
        protected static Form1 Restart()
        {
            CloseAll();
            return Start();
        }

        protected static T Get<T>(object o, string name)
        {
            // Looks up public or non-public instance fields on the runtime type, so the name must
            // be a field, not a property.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        protected static void Set(object o, string name, object value)
        {
            // Only non-public fields are searched here, unlike Get.
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);
        }

        protected static void Call(object o, string name, params object[] args)
        {
            // Handlers are called with a null sender, which is what ClickCell and Tick pass.
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        protected static void Click(Form form, string button)
        {
            // PerformClick raises Click only when the button can be selected, so a hidden or
            // disabled button does nothing.
            Get<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        protected static void ClickCell(Form1 form, int column, int row)
        {
            // Calls the grid's handler directly with a column and row index instead of clicking a
            // cell on screen.
            Call(form, "dgvTransactions_CellContentClick", null, new DataGridViewCellEventArgs(column, row));
            Application.DoEvents();
        }

        private static void Tick(Form1 form, string timer, string worker)
        {
            Call(form, timer + "_Tick", null, EventArgs.Empty);
            BackgroundWorker bgw = Get<BackgroundWorker>(form, worker);
            // Pumps messages every 10 ms for up to 30 seconds so the worker's completed handler
            // can run on this thread, and stops as soon as the worker is idle.
            for (DateTime end = DateTime.Now.AddSeconds(30); bgw.IsBusy && DateTime.Now < end; Thread.Sleep(10))
            {
                Application.DoEvents();
            }
            Assert.IsFalse(bgw.IsBusy, worker + " did not finish");
        }

        protected static void Download(Form1 form)
        {
            Tick(form, "tDownload", "bgwDownload");
        }

        protected static void PrintNext(Form1 form)
        {
            Tick(form, "tPrint", "bgwPrint");
        }

        protected static DataGridView Grid(Form1 form)
        {
            return Get<DataGridView>(form, "dgvTransactions");
        }

        protected static string Status(Form1 form)
        {
            return Get<Label>(form, "lStatus").Text;
        }

        /// <summary>
        /// Gross is 12.50 and fee 0.66 in GBP; the email is the lower-cased first name at
        /// example.org, the postal code is LS plus the ID, the buyer ID is buyer plus the ID, and
        /// items are numbered from N1 in the order given.
        /// </summary>
        protected static PaymentTransactionType Payment(string id, DateTime date, string first, string last, params string[] items)
        {
            return new PaymentTransactionType
            {
                PayerInfo = new PayerInfoType
                {
                    Payer = first.ToLower() + "@example.org", PayerID = "P" + id, PayerStatus = "verified",
                    PayerName = new PersonNameType { FirstName = first, LastName = last },
                    Address = new AddressType
                    {
                        Name = first + " " + last, Street1 = "1 High Street", Street2 = "", CityName = "Leeds",
                        StateOrProvince = "West Yorkshire", Country = "GB", CountryName = "United Kingdom", PostalCode = "LS" + id
                    }
                },
                PaymentInfo = new PaymentInfoType
                {
                    TransactionID = id, PaymentType = "instant", PaymentDate = date,
                    GrossAmount = new BasicAmountType { currencyID = "GBP", Value = "12.50" },
                    FeeAmount = new BasicAmountType { currencyID = "GBP", Value = "0.66" }
                },
                PaymentItemInfo = new PaymentItemInfoType
                {
                    Auction = new AuctionInfoType { BuyerID = "buyer" + id },
                    PaymentItem = items.Select((name, i) => new PaymentItemType { Name = name, Number = "N" + (i + 1), Quantity = "1" }).ToArray()
                }
            };
        }

        // The payments that the PayPal stand-in keeps for the account Login.
        protected static void Account(params PaymentTransactionType[] payments)
        {
            using (FileStream file = File.Create(Path.Combine(Application.StartupPath, "paypal", Login + ".xml")))
            {
                // File.Create replaces any earlier account file, so each call sets the whole list
                // of payments.
                new XmlSerializer(typeof(PaymentTransactionType[])).Serialize(file, payments);
            }
        }

        // A new database with the login set and these payments downloaded as the first download does.
        protected static Form1 Downloaded(params PaymentTransactionType[] payments)
        {
            Account(payments);
            Form1 form = Start();
            // Setting the login directly skips the configuration window's save.
            form.paypalLogin = Login;
            Download(form);
            return form;
        }
    }
}
