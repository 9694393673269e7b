/*
 * Periodically pulls received, successful payments from the PayPal SOAP API into a local Jet
 * database, lists them in a grid, and prints shipping labels through the Dymo COM objects. Two
 * timers drive two background workers. tDownload starts bgwDownload, which searches a time window,
 * stores each new transaction with its items, then reloads the grid. tPrint starts bgwPrint, which
 * takes the oldest unprinted row and hands the print back to the UI thread, marking the row
 * Printed on success. Worker threads reach controls only through the Invoke helpers. Settings are
 * read from the configs table at load and written back when the form closes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using paypal.wrPaypal;
using System.Collections.Generic;

namespace paypal 
{
    public partial class Form1 : Form
    {
        #region Global Variables

        /// <summary>
        /// Holds the timers created in InitializeComponent; the Dispose override in the designer
        /// part disposes it along with them.
        /// </summary>
        IContainer components = null;

        /// <summary>
        /// Configuration window opened by bConfiguration_Click; each click replaces it with a new
        /// instance shown non-modally.
        /// </summary>
        fConfiguration fConfig = null;

        //Global Variables for Database
        private string dbConnectionString = 
            @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+System.Windows.Forms.Application.StartupPath+"\\data\\data.mdb";
        
        /// <summary>
        /// Sent as the Subject of every API request. It stays null until loadConfig finds a configs
        /// row, and tDownload_Tick starts no download while it is null or empty.
        /// </summary>
        public string paypalLogin = null;

        /// <summary>
        /// Text for the label's Return Address field. loadConfig replaces it with the stored value
        /// and puts this text back when the stored value is empty.
        /// </summary>
        public string returnAddress =
            "Example Traders" + System.Environment.NewLine +
            "1 Sample Street, Sampleton AB1 2CD" + System.Environment.NewLine +
            "Telephone 01632 960000";

        /// <summary>
        /// Image file loaded into the label's Logo object. loadConfig replaces it with the stored
        /// path, or with its own fallback path when none is stored.
        /// </summary>
        public string logoLocation =
            System.Windows.Forms.Application.StartupPath + "\\media\\logos\\sign\\Protect.BMP";
        /// <summary>
        /// Each flag decides whether printLabel fills its field or sets it to an empty string. All
        /// three are loaded by loadConfig and saved in Form1_FormClosing.
        /// </summary>
        public bool showBuyerId = true;
        public bool showItem = true;
        public bool showTransactionId = true;

        /// <summary>
        /// Fragments that showData splices into its SELECT without adding spaces, so each must
        /// start with a space or be empty. searchSQL is a WHERE clause built by bSearch_Click;
        /// searchTOP is empty or " TOP 100".
        /// </summary>
        private string searchSQL = "";
        private string searchTOP = "";


        /// <summary>
        /// Number of matches in the latest search result; set by downloadOrders, which uses it for
        /// the progress bar and the status text.
        /// </summary>
        private int numberTransactions = 0;

        /// <summary>
        /// True while downloadOrders runs inside bgwDownload_DoWork. tDownload_Tick checks it
        /// together with bgwDownload.IsBusy.
        /// </summary>
        private bool currentlyDownloading = false;
        /// <summary>
        /// False until the first download runs, or until loadConfig reads a stored lastDownloaded.
        /// It decides whether the next search starts 30 minutes back or at dtLastDownloaded.
        /// </summary>
        private bool everDownloaded = false;
        /// <summary>
        /// Start time of the next search window; bgwDownload_DoWork moves it forward on each run.
        /// </summary>
        private DateTime dtLastDownloaded = new DateTime();

        /// <summary>
        /// Mirrors the Pause Downloads button. It is saved on close, and loadConfig restores it by
        /// disabling tDownload.
        /// </summary>
        private bool downloadsPaused = false;

        /// <summary>
        /// Set while bgwPrint_DoWork or the grid's Print column prepares a label; tPrint_Tick
        /// starts no new print run while it is true.
        /// </summary>
        private bool currentlyPrinting = false;

        /// <summary>
        /// Same role as downloadsPaused, but for tPrint. Pausing only stops the timer ticks.
        /// </summary>
        private bool printingPaused = false;

        #endregion

        #region Form Constructor

        /// <summary>
        /// Both timers are enabled in InitializeComponent, but their ticks can only arrive once the
        /// message loop runs, which is after Form1_Load.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        /// <summary>
        /// Ordering matters. The COM objects must exist before the label and printer lists are
        /// filled. loadConfig must run before the first tick can start a download. The date pickers
        /// need the earliest stored payment before the grid is filled.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Mono makes a control's handle on the thread that first shows it, and the hidden progress bar
            // is first shown by bgwDownload: make it here, so that its InvokeRequired sends the workers back to this thread.
            IntPtr progressBarHandle = pbarCurrentStatus.Handle;

            // Create the Dymo Label COM objects to use to print
            DymoAddIn = new Dymo.DymoAddInClass();
            DymoLabels = new Dymo.DymoLabelsClass();
            // Passing true fills the printer list once; later calls from printLabel pass false and
            // only refresh the tray selection.
            SetupLabelObject();
            SetupLabelWriterSelection(true);

            // When no configs row has a login, the configuration window opens and loading
            // continues with the defaults. paypalLogin is then left null here, and tDownload_Tick
            // skips downloads while it stays that way.
            if (!loadConfig())
            {
                fConfiguration fConfig = new fConfiguration();
                fConfig.Show();
            }

            // Index 0 is "Transaction ID", the first entry the designer put in cbIn.
            cbIn.SelectedIndex = 0;

            // Ascending order with TOP 1 returns the oldest PaymentDate, which becomes the lower
            // bound of both date pickers.
            ArrayList downloadRange = readDB("SELECT TOP 1 PaymentDate FROM transactions ORDER BY PaymentDate");

            // No rows, whether from an empty table or a failed read, pins both pickers to the
            // current moment with equal min and max, so a search covers only today.
            if (downloadRange.Count == 0)
            {
                dtpFromDate.Value = System.DateTime.Now;
                dtpFromDate.MinDate = System.DateTime.Now;
                dtpFromDate.MaxDate = System.DateTime.Now;

                dtpToDate.Value = System.DateTime.Now;
                dtpToDate.MinDate = System.DateTime.Now;
                dtpToDate.MaxDate = System.DateTime.Now;
            }
            else
            {
                // Each row is an object[]. Column 0 must hold a DateTime, because the casts below
                // throw InvalidCastException for any other type.
                Array vals = (Array)downloadRange[0];

                dtpFromDate.Value = (DateTime)vals.GetValue(0);
                dtpFromDate.MinDate = (DateTime)vals.GetValue(0);
                dtpFromDate.MaxDate = System.DateTime.Now;

                dtpToDate.Value = System.DateTime.Now;
                dtpToDate.MinDate = (DateTime)vals.GetValue(0);
                dtpToDate.MaxDate = System.DateTime.Now;
            }

            // The first fill has no filter, since searchSQL and searchTOP both start empty.
            showData();
        }

        /// <summary>
        /// Reads the filtered transaction list, adds an Item(s) column of item names for each row,
        /// then hands the table to refreshDGV. It runs on the UI thread from the buttons and on
        /// worker threads from bgwDownload and bgwDGV.
        /// </summary>
        private void showData()
        {
            // With searchTOP " TOP 100" and an empty searchSQL this becomes "SELECT TOP 100
            // ID,TransactionID,... FROM transactions ORDER BY PaymentDate DESC", so the newest
            // payments come first.
            String SQL = "SELECT" + searchTOP + " ID,TransactionID,Payer,PaymentDate,GrossAmount,FeeAmount FROM transactions" + searchSQL + " ORDER BY PaymentDate DESC";
            String itemString = "";

            // A null result means an OleDbException was logged; the grid is left as it was.
            DataTable dt = queryDB(SQL);

            if (dt == null)
            {
                return;
            }

            // The table now has seven columns, which refreshDGV relies on when it inserts its
            // image columns at positions 7 and 8.
            dt.Columns.Add("Item(s)");

            foreach (DataRow dr in dt.Rows)
            {
                string TransactionID = dr["TransactionID"].ToString();
                // This runs one extra query per row, so a grid of n transactions costs n + 1
                // database round trips.
                ArrayList itemList = readDB("SELECT Name FROM PaymentItemType WHERE TransactionID='"+safeSQL(TransactionID)+"'");

                itemString = "";

                 // Names are joined with newlines: items "Cap" and "Scarf" give "Cap", a line
                 // break, then "Scarf". The grid wraps text and sizes rows to fit, so each name
                 // shows on its own line.
                 for (int count = 0; count < itemList.Count; count++)
                 {
                     Array itemVals = (Array)itemList[count];

                     if(count > 0) {
                         itemString += System.Environment.NewLine;
                     }
                     itemString += itemVals.GetValue(0).ToString();
                 }

                 dr["Item(s)"] = itemString;
            }

            // The result may come from a worker thread; refreshDGV marshals itself to the UI
            // thread.
            refreshDGV(dt);
        }

        /// <summary>
        /// Runs SQL on a fresh connection and loads the whole result into a DataTable. It returns
        /// null when an OleDbException occurs; other exception types reach the caller. Callers also
        /// pass INSERT statements and ignore the returned table.
        /// </summary>
        public DataTable queryDB(string SQL)
        {
            OleDbConnection dbConnection = new OleDbConnection(dbConnectionString);

            OleDbCommand dbCommand =
                new OleDbCommand(SQL, dbConnection);

            DataTable dt = null;

            try
            {
                dbConnection.Open();
                OleDbDataReader reader = dbCommand.ExecuteReader();

                dt = new DataTable();
                // Load reads the reader to its end and builds the columns from its schema.
                dt.Load(reader);

                reader.Close();
                dbConnection.Close();
            }
            catch (OleDbException e)
            {
                // Only the first error in the collection is printed. The console output is the
                // only trace, and the caller sees only null.
                Console.WriteLine("Error: {0}",e.Errors[0].Message);
                Console.WriteLine(SQL);
                Console.WriteLine("---------------------------------------");
            }
            finally
            {
                // Runs after a failure too, so the connection is released even when Open or
                // ExecuteReader throws; closing an already closed connection does nothing.
                dbConnection.Close();
            }

            return dt;
        }

        /// <summary>
        /// Returns each result row as an object[] in select-list order. It returns an empty list
        /// when there are no rows, when an OleDbException occurs, or when the SQL is an UPDATE,
        /// which callers also run through it.
        /// </summary>
        public ArrayList readDB(string SQL)
        {
            ArrayList returnValues = new ArrayList();

            OleDbConnection dbConnection = new OleDbConnection(dbConnectionString);

            OleDbCommand dbCommand =
                new OleDbCommand(SQL, dbConnection);

            try
            {
                dbConnection.Open();
                OleDbDataReader reader = dbCommand.ExecuteReader();

                while (reader.Read())
                {
                    // A new array for each row keeps the list entries independent. Database nulls
                    // stay as DBNull.Value, whose ToString is an empty string.
                    object[] values = new object[reader.FieldCount];

                    reader.GetValues(values);
                    returnValues.Add(values);
                }

                reader.Close();
                dbConnection.Close();      
            }
            catch(OleDbException e)
            {
                Console.WriteLine("Error: {0}",e.Errors[0].Message);
                Console.WriteLine(SQL);
                Console.WriteLine("---------------------------------------");
            }
            finally
            {
                dbConnection.Close();
            }
            

            return returnValues;
        }

        /// <summary>
        /// Fetches the full record for one transaction ID and stores it, unless a row with that ID
        /// already exists. This check lets overlapping search windows run again without creating
        /// duplicates.
        /// </summary>
        private void getTransactionDetails(String transactionId)
        {
            // When the ID is already stored, no API call is made at all.
            ArrayList exists = readDB("SELECT TransactionID FROM transactions WHERE TransactionID = '" + safeSQL(transactionId) + "'");
            if (exists.Count == 0)
            {
                GetTransactionDetailsRequestType gtdReq = new GetTransactionDetailsRequestType();
                GetTransactionDetailsResponseType gtdRes;
                GetTransactionDetailsReq gtdr = new GetTransactionDetailsReq();
                // Same API version string as downloadOrders sends.
                gtdReq.Version = "2.20";
                gtdReq.TransactionID = transactionId;

                gtdr.GetTransactionDetailsRequest = gtdReq;

                PayPalAPISoapBinding service = new PayPalAPISoapBinding();
                UserIdPasswordType credentials = new UserIdPasswordType();
                credentials.Username = @"API_USERNAME";
                credentials.Password = @"API_PASSWORD";
                credentials.Signature = @"API_SIGNATURE";
                credentials.Subject = paypalLogin;

                service.Url = @"https://api-3t.paypal.com/2.0/";
                service.RequesterCredentials = new CustomSecurityHeaderType();
                service.RequesterCredentials.Credentials = credentials;

                // This is a blocking SOAP call on the worker thread. An exception ends the current
                // bgwDownload run, and BackgroundWorker captures it instead of rethrowing.
                gtdRes = service.GetTransactionDetails(gtdr);

                Console.WriteLine("Payer: " + gtdRes.PaymentTransactionDetails.PayerInfo.Payer);

                // The values appended below must follow this column list one for one: 32 columns
                // ending with BuyerID. BuyerID gets no trailing comma, and the closing parenthesis
                // is added only after the item rows have been inserted.
                string sql = "INSERT INTO transactions (";

                sql += "TransactionID,ParentTransactionID,Payer,PayerID,PayerStatus,Salutation,FirstName,MiddleName,LastName,Suffix,";
                sql += "Name,Street1,Street2,CityName,StateOrProvince,Country,CountryName,Phone,PostalCode,";
                sql += "ContactPhone,ReceiptID,PaymentType,PaymentDate,GrossAmount,GrossAmountID,FeeAmount,SettleAmount,TaxAmount,InvoiceID,Custom,Mem,BuyerID";

                sql += ") VALUES (";

                // Each text value is passed through safeSQL and quoted. A null string from the
                // response becomes '' because C# concatenation treats null as empty.
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PaymentInfo.TransactionID) + "',";
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PaymentInfo.ParentTransactionID) + "',";
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PayerInfo.Payer) + "',";
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PayerInfo.PayerID) + "',";
                // Enum values are stored by name.
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PayerInfo.PayerStatus.ToString()) + "',";
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PayerInfo.PayerName.Salutation) + "',";
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PayerInfo.PayerName.FirstName) + "',";
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PayerInfo.PayerName.MiddleName) + "',";
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PayerInfo.PayerName.LastName) + "',";
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PayerInfo.PayerName.Suffix) + "',";
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PayerInfo.Address.Name) + "',";
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PayerInfo.Address.Street1) + "',";
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PayerInfo.Address.Street2) + "',";
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PayerInfo.Address.CityName) + "',";
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PayerInfo.Address.StateOrProvince) + "',";
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PayerInfo.Address.Country.ToString()) + "',";
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PayerInfo.Address.CountryName) + "',";
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PayerInfo.Address.Phone) + "',";
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PayerInfo.Address.PostalCode) + "',";
                sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PayerInfo.ContactPhone) + "',";

                PaymentInfoType paymentInfo = gtdRes.PaymentTransactionDetails.PaymentInfo;

                sql += "'" + safeSQL(paymentInfo.ReceiptID) + "',";
                sql += "'" + safeSQL(paymentInfo.PaymentType.ToString()) + "',";
                // Formatted with DateTime.ToString in the current culture and left for Jet to
                // parse into the column.
                sql += "'" + safeSQL(paymentInfo.PaymentDate.ToString()) + "',";

                // Missing amounts are stored as '0.00' and a missing currency as '', so the value
                // count stays at 32.
                if (paymentInfo.GrossAmount != null)
                {
                    sql += "'" + safeSQL(paymentInfo.GrossAmount.Value) + "',";
                }
                else
                {
                    sql += "'0.00',";
                }

                if (paymentInfo.GrossAmount != null)
                {
                    sql += "'" + safeSQL(paymentInfo.GrossAmount.currencyID.ToString()) + "',";
                }
                else
                {
                    sql += "'',";
                }

                if (paymentInfo.FeeAmount != null)
                {
                    sql += "'" + safeSQL(paymentInfo.FeeAmount.Value) + "',";
                }
                else
                {
                    sql += "'0.00',";
                }

                if (paymentInfo.SettleAmount != null)
                {
                    sql += "'" + safeSQL(paymentInfo.SettleAmount.Value) + "',";
                }
                else
                {
                    sql += "'0.00',";
                }

                if (paymentInfo.TaxAmount != null)
                {
                    sql += "'" + safeSQL(paymentInfo.TaxAmount.Value) + "',";
                }
                else
                {
                    sql += "'0.00',";
                }

                PaymentItemInfoType paymentItemInfo = gtdRes.PaymentTransactionDetails.PaymentItemInfo;

                sql += "'" + safeSQL(paymentItemInfo.InvoiceID) + "',";
                sql += "'" + safeSQL(paymentItemInfo.Custom) + "',";
                sql += "'" + safeSQL(paymentItemInfo.Memo) + "',";
                // Without auction data the BuyerID column gets an empty string.
                if (paymentItemInfo.Auction != null)
                    sql += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PaymentItemInfo.Auction.BuyerID) + "'";
                else
                    sql += "''";

                // Item rows are inserted before the parent transaction row. They are linked to it
                // only by TransactionID.
                if (paymentItemInfo.PaymentItem != null)
                {
                    foreach (PaymentItemType paymentItem in paymentItemInfo.PaymentItem)
                    {
                        string itemSQL = "INSERT INTO PaymentItemType (TransactionID,Name,Num,Quantity,Amount) VALUES (";

                        itemSQL += "'" + safeSQL(gtdRes.PaymentTransactionDetails.PaymentInfo.TransactionID) + "',";

                        // Each missing field becomes '' and a missing amount becomes '0.00', so
                        // all five item columns always get a value.
                        if (paymentItem.Name != null)
                            itemSQL += "'" + safeSQL(paymentItem.Name) + "',";
                        else
                            itemSQL += "'',";

                        if (paymentItem.Number != null)
                            itemSQL += "'" + safeSQL(paymentItem.Number) + "',";
                        else
                            itemSQL += "'',";

                        if (paymentItem.Quantity != null)
                            itemSQL += "'" + safeSQL(paymentItem.Quantity) + "',";
                        else
                            itemSQL += "'',";

                        if (paymentItem.Amount != null)
                            itemSQL += "'" + safeSQL(paymentItem.Amount.Value) + "'";
                        else
                            itemSQL += "'0.00'";

                        itemSQL += ")";

                        queryDB(itemSQL);
                    }
                }

                sql += ")";

                // The parent row is written last. If this INSERT fails, its item rows are already
                // stored.
                queryDB(sql);
            }
        }

        /// <summary>
        /// Searches for payments since startDate, then stores each match through
        /// getTransactionDetails. Progress and status go to the UI through the Invoke helpers,
        /// because this runs on bgwDownload's thread.
        /// </summary>
        private void downloadOrders(DateTime startDate)
        {
            TransactionSearchReq transSearchReq = new TransactionSearchReq();
            TransactionSearchRequestType transSearchReqType = new TransactionSearchRequestType();
            TransactionSearchResponseType transSearchRes;

            transSearchReqType.Version = "2.20";
            transSearchReqType.StartDate = startDate;
            // Only received payments with status Success are requested.
            transSearchReqType.TransactionClass = PaymentTransactionClassCodeType.Received;
            transSearchReqType.TransactionClassSpecified = true;
            transSearchReqType.Status = PaymentTransactionStatusCodeType.Success;
            transSearchReq.TransactionSearchRequest = transSearchReqType;

            PayPalAPISoapBinding service = new PayPalAPISoapBinding();
            UserIdPasswordType credentials = new UserIdPasswordType();
            credentials.Username = @"API_USERNAME";
            credentials.Password = @"API_PASSWORD";
            credentials.Signature = @"API_SIGNATURE";
            credentials.Subject = paypalLogin;

            service.Url = @"https://api-3t.paypal.com/2.0/";
            service.RequesterCredentials = new CustomSecurityHeaderType();
            service.RequesterCredentials.Credentials = credentials;

            transSearchRes = service.TransactionSearch(transSearchReq);

            // PaymentTransactions is null both when nothing matched and when the call failed; the
            // Ack value tells the two apart.
            if (transSearchRes.PaymentTransactions != null)
            {
                numberTransactions = transSearchRes.PaymentTransactions.Length;

                // The bar runs from 0 to n, and i is set before transaction i is fetched, so it
                // shows how many are done. For n = 4 it moves 0, 1, 2, 3 and is then hidden.
                setupProgressBar(numberTransactions);

                for (int i = 0; i < numberTransactions; i++)
                {
                    changeProgressBar(i);
                    // The text uses i + 1, so it reads "1 of 4" while the bar still sits at 0.
                    SetText("Downloading Transaction " + (i + 1) + " of " + numberTransactions);
                    getTransactionDetails(transSearchRes.PaymentTransactions[i].TransactionID);
                }

                visibilityProgressbar(false);
                SetText(numberTransactions + " Transaction(s) Downloaded (" + System.DateTime.Now.ToLongTimeString() + ")");
            }
            else
            {
                // Ack is compared by enum name, and only the first error is shown. The message box
                // blocks this worker until it is dismissed, and ticks are skipped meanwhile
                // because currentlyDownloading is still true.
                if (transSearchRes.Ack.ToString() == "Failure")
                {
                    MessageBox.Show(transSearchRes.Errors[0].LongMessage, transSearchRes.Errors[0].ShortMessage, MessageBoxButtons.OK);
                    SetText("Check your configuration (" + System.DateTime.Now.ToLongTimeString() + ")");
                }
                else
                {
                    SetText("No new transactions to download (" + System.DateTime.Now.ToLongTimeString() + ")");
                }
            }

        }
        #endregion

        #region Paypal Order Section

        /// <summary>
        /// Prepares text for quoting in SQL. Apostrophes become backticks, so "O'Neil" is stored as
        /// "O`Neil", and each backslash is doubled, so "a\b" becomes "a\\b". A null input is
        /// returned as null.
        /// </summary>
        public string safeSQL(string SQL)
        {
            if (SQL != null)
            {
                SQL = SQL.Replace('\'', '`');
                SQL = SQL.Replace(@"\", @"\\");
            }
            return SQL;
        }

        #endregion
        #region Details Download Time

        /// <summary>
        /// Fires every 60 seconds, as set in InitializeComponent. A login must be loaded, no
        /// download may be running, and the worker must be idle before a new run starts.
        /// </summary>
        private void tDownload_Tick(object sender, EventArgs e)
        {
            if (paypalLogin != null && paypalLogin.Length > 0)
            {
                if (currentlyDownloading == false)
                {
                    if (!bgwDownload.IsBusy)
                    {
                        bgwDownload.RunWorkerAsync();
                    }
                }
            }
        }

        
        /// <summary>
        /// This helper and the three below share one pattern: called from a worker thread, each
        /// re-invokes itself on the UI thread and waits there; called on the UI thread, it sets the
        /// control directly.
        /// </summary>
        private void visibilityProgressbar(bool show)
        {
            if (this.pbarCurrentStatus.InvokeRequired)
            {
                SetVisibilityProgressbar d = new SetVisibilityProgressbar(visibilityProgressbar);
                this.Invoke(d, new object[] { show });
            }
            else
            {
                this.pbarCurrentStatus.Visible = show;
            }
        }
        /// <summary>
        /// The value must stay within the Minimum and Maximum that setupProgressBar set.
        /// </summary>
        private void changeProgressBar(int i)
        {
            if (this.pbarCurrentStatus.InvokeRequired)
            {
                SetChangeProgressBar d = new SetChangeProgressBar(changeProgressBar);
                this.Invoke(d, new object[] { i });
            }
            else
            {
                this.pbarCurrentStatus.Value = i;
            }
        }

        /// <summary>
        /// Resets the range for a new batch and shows the bar; visibilityProgressbar(false) hides
        /// it when the batch ends.
        /// </summary>
        private void setupProgressBar(int numberTransactions)
        {
            if (this.pbarCurrentStatus.InvokeRequired)
            {
                SetProgressBar d = new SetProgressBar(setupProgressBar);
                this.Invoke(d, new object[] { numberTransactions });
            }
            else
            {
                this.pbarCurrentStatus.Minimum = 0;
                this.pbarCurrentStatus.Maximum = numberTransactions;
                this.pbarCurrentStatus.Visible = true;
            }
        }

        /// <summary>
        /// Updates the status label shown under "Current Status".
        /// </summary>
        private void SetText(string text)
        {
            if (this.lStatus.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.lStatus.Text = text;
            }
        }

        /// <summary>
        /// Chooses the search window, records it, downloads, then reloads the grid. Example: the
        /// first run at 10:00 searches from 09:30 and stores 09:30. A run at 10:01 searches from
        /// 09:30 again and stores 10:01. A run at 10:02 searches from 10:01.
        /// </summary>
        private void bgwDownload_DoWork(object sender, DoWorkEventArgs e)
        {
            if (currentlyDownloading == false)
            {
                DateTime lastDownload;
                if (everDownloaded == false)
                {
                    lastDownload = System.DateTime.Now.AddMinutes(-30);
                    dtLastDownloaded = lastDownload;
                    everDownloaded = true;
                }
                else
                {
                    lastDownload = dtLastDownloaded;
                    dtLastDownloaded = System.DateTime.Now;
                }

                // The value is written before the search runs, and without a WHERE clause it
                // updates every configs row. After a restart, loadConfig reads it back as the
                // start of the next window.
                readDB("UPDATE configs SET lastDownloaded = '" + dtLastDownloaded.ToString() + "'");

                SetText("Searching for new transactions");

                // Set only around the download itself, so showData below still runs when this
                // block is skipped.
                currentlyDownloading = true;
                downloadOrders(lastDownload);
                currentlyDownloading = false;
            }

            // The grid is refreshed on every run; refreshDGV marshals the update to the UI thread.
            showData();
        }

        /// <summary>
        /// Binds the table to the grid, hides the ID columns, renames and sizes the rest, then adds
        /// the Details and Print image columns that dgvTransactions_CellContentClick reacts to.
        /// </summary>
        private void refreshDGV(DataTable dt)
        {
            // Thread ownership is checked on the progress bar, whose handle Form1_Load creates on
            // the UI thread, the same thread that owns the grid.
            if (this.pbarCurrentStatus.InvokeRequired)
            {
                SetRefreshDGV d = new SetRefreshDGV(refreshDGV);
                this.Invoke(d, new object[] { dt });
            }
            else
            {
                // Clearing first keeps the image columns from piling up on repeated refreshes.
                // Binding regenerates columns 0–6: ID, TransactionID, Payer, PaymentDate,
                // GrossAmount, FeeAmount and Item(s).
                dgvTransactions.Columns.Clear();
                dgvTransactions.DataSource = dt;

                dgvTransactions.Columns["TransactionID"].Visible = false;
                dgvTransactions.Columns["ID"].Visible = false;

                dgvTransactions.Columns["PaymentDate"].HeaderText = "Date";
                dgvTransactions.Columns["GrossAmount"].HeaderText = "Amount";
                dgvTransactions.Columns["FeeAmount"].HeaderText = "Fee";

                dgvTransactions.Columns["PaymentDate"].Width = 116;
                dgvTransactions.Columns["GrossAmount"].Width = 78;
                dgvTransactions.Columns["FeeAmount"].Width = 58;

                DataGridViewImageColumn imageDetailsCol = new DataGridViewImageColumn();
                imageDetailsCol.Name = "Details";
                imageDetailsCol.HeaderText = "Details";
                imageDetailsCol.Image = paypal.Properties.Resources.DetailsLink;
                imageDetailsCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Details goes in at index 7 and Print at index 8.
                // dgvTransactions_CellContentClick tests these exact indexes, so moving either
                // column means changing both places.
                dgvTransactions.Columns.Insert(7, imageDetailsCol);

                DataGridViewImageColumn imagePrintCol = new DataGridViewImageColumn();
                imagePrintCol.Name = "Print";
                imagePrintCol.HeaderText = "Print";
                imagePrintCol.Image = paypal.Properties.Resources.print;
                imagePrintCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvTransactions.Columns.Insert(8, imagePrintCol);

                dgvTransactions.Columns["Details"].Width = 44;
                dgvTransactions.Columns["Print"].Width = 44;
            }
        }

        /// <summary>
        /// Reloads the grid off the UI thread; showData's refreshDGV call brings the result back to
        /// the UI thread.
        /// </summary>
        private void bgwDGV_DoWork(object sender, DoWorkEventArgs e)
        {
            showData();
        }
        #endregion

        #region Printing Section
        /// <summary>
        /// Opens the label template, fills its fields, and prints one copy. It returns false
        /// without printing when the template cannot be opened. It must run on the UI thread
        /// because it reads TrayCmb and refreshes both combo boxes.
        /// </summary>
        private bool printLabel(string returnAddress, string Address, string item, string buyerId, string transactionId)
        {
            if (DymoAddIn.Open(System.Windows.Forms.Application.StartupPath + "/media/label.lwl"))
            {
                // Refreshes the object names and the tray for the freshly opened label; passing
                // false keeps the printer list as it is.
                SetupLabelObject();
                SetupLabelWriterSelection(false);
                DymoLabels.SetField("Return Address", returnAddress);
                DymoLabels.SetField("Address", Address);
                // Hidden fields are set to an empty string rather than skipped.
                if (showItem)
                {
                    DymoLabels.SetField("item", item);
                }
                else
                {
                    DymoLabels.SetField("item", "");
                }
                if (showBuyerId)
                {
                    DymoLabels.SetField("buyerid", buyerId);
                }
                else
                {
                    DymoLabels.SetField("buyerid", "");
                }
                if (showTransactionId)
                {
                    DymoLabels.SetField("transactionId", transactionId);
                }
                else
                {
                    DymoLabels.SetField("transactionId", "");
                }
                // The same path goes to both the image and the field named "Logo".
                DymoLabels.SetImageFile("Logo", logoLocation);
                DymoLabels.SetField("Logo", logoLocation);
                DymoAddIn.StartPrintJob();
                // One copy, no extra flag, and the tray index chosen in TrayCmb: 0 left, 1 right,
                // 2 auto switch.
                DymoAddIn.Print2(1, false, TrayCmb.SelectedIndex);
                DymoAddIn.EndPrintJob();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs on the UI thread via Invoke from bgwPrint_DoWork. The row is marked Printed only
        /// after printLabel succeeds. id is the numeric key, so it is concatenated without quotes.
        /// </summary>
        private void printTheLabel(string id, string returnAddress, string address, string itemString, string buyerId, string transactionId)
        {
            if (printLabel(returnAddress, address, itemString, buyerId, transactionId))
            {
                readDB("UPDATE transactions SET Printed = True WHERE ID = " + id);
            }
            else
            {
                // The row stays unprinted, so the next tPrint tick picks the same row again.
                Console.WriteLine("Could not print Label!");
            }
        }

        /// <summary>
        /// Splits the pipe-separated object names from the open label into ObjectNameCmb. For
        /// example, "Address|Logo|item" gives three entries: the loop takes "Address" and "Logo",
        /// and the remainder adds "item".
        /// </summary>
        private void SetupLabelObject()
        {
            // Setup LabelObject ComboBox
            ObjectNameCmb.Items.Clear();
            string s = DymoLabels.GetObjectNames(true);
            if (s != null)
            {
                int n = s.IndexOf('|');
                while (n >= 0)
                {
                    ObjectNameCmb.Items.Add(s.Substring(0, n));
                    s = s.Remove(0, n + 1);
                    n = s.IndexOf('|');
                }
                if (s.Length > 0) ObjectNameCmb.Items.Add(s);
                // Expects at least one name to have been added.
                ObjectNameCmb.SelectedIndex = 0;
            }
        }

        // Initializes the Printer combo box with the names of the installed printers.
        private void SetupLabelWriterSelection(bool InitCmb)
        {
            // Only the first call from Form1_Load rebuilds the printer list; the tray update below
            // runs on every call.
            if (InitCmb)
            {
                LabelWriterCmb.Items.Clear();

                string s = DymoAddIn.GetDymoPrinters();
                if (s != null)
                {
                    int n = s.IndexOf('|');
                    while (n >= 0)
                    {
                        LabelWriterCmb.Items.Add(s.Substring(0, n));
                        s = s.Remove(0, n + 1);
                        n = s.IndexOf('|');
                    }
                    if (s.Length > 0) LabelWriterCmb.Items.Add(s);

                    // When the current printer is not in the list, IndexOf returns -1, which
                    // leaves nothing selected and LabelWriterCmb.Text empty.
                    LabelWriterCmb.SelectedIndex = LabelWriterCmb.Items.IndexOf(DymoAddIn.GetCurrentPrinterName());
                }
            }

            // Update the Paper Bin
            TrayCmb.Enabled = DymoAddIn.IsTwinTurboPrinter(LabelWriterCmb.Text);
            // The tray choice only applies to a twin-turbo printer. Trays 0, 1 and 2 map to the
            // same index in TrayCmb.
            if (TrayCmb.Enabled)
            {
                switch (DymoAddIn.GetCurrentPaperTray())
                {
                    case 0:
                        TrayCmb.SelectedIndex = 0;
                        break;
                    case 1:
                        TrayCmb.SelectedIndex = 1;
                        break;
                    case 2:
                        TrayCmb.SelectedIndex = 2;
                        break;
                    // Any other tray value falls back to "Auto Switch".
                    default:
                        TrayCmb.SelectedIndex = 2;
                        break;
                }
            }
        }

        /// <summary>
        /// Fires every 5 seconds and starts a print run only when none is active and the worker is
        /// idle.
        /// </summary>
        private void tPrint_Tick(object sender, EventArgs e)
        {
            if (currentlyPrinting == false)
            {
                if (!bgwPrint.IsBusy)
                {
                    bgwPrint.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Prints at most one label per run, for the oldest unprinted row by ID. A batch of ten
        /// therefore takes about ten ticks, roughly 50 seconds.
        /// </summary>
        private void bgwPrint_DoWork(object sender, DoWorkEventArgs e)
        {
            currentlyPrinting = true;

            // Select-list indexes used below: 0 ID, 1 Name, 2 Street1, 3 Street2, 4 CityName, 5
            // StateOrProvince, 6 Postalcode, 7 TransactionID, 8 BuyerId, 9 Country, 10
            // CountryName.
            ArrayList printInfo = readDB("SELECT ID,Name,Street1,Street2,CityName,StateOrProvince,Postalcode,TransactionID,BuyerId,Country,CountryName FROM transactions WHERE Printed = False ORDER BY ID");
            if (printInfo.Count != 0)
            {
                string fulladdress = "";

                Array vals = (Array)printInfo[0];
                string transactionId = vals.GetValue(7).ToString();

                ArrayList itemList = readDB("SELECT Name FROM PaymentItemType WHERE TransactionID='" + safeSQL(transactionId) + "'");


                string itemString = "";
                string itemCountString = itemList.Count.ToString();
                // Keeps only the first item name. For three items starting with "Cap", the label
                // text becomes "Cap (3 items)".
                for (int count = 0; count < itemList.Count; count++)
                {
                    Array itemVals = (Array)itemList[count];

                    if (count == 0)
                    {
                        itemString = itemVals.GetValue(0).ToString();
                    }
                }


                if (itemList.Count > 1)
                {
                    itemString = itemString + " (" + itemCountString + " items)";
                }


                // One line each for name, two street lines, city, state, postal code and country
                // name, every one followed by a newline. An empty field leaves a blank line on the
                // label.
                fulladdress = fulladdress + vals.GetValue(1).ToString() + System.Environment.NewLine;
                fulladdress = fulladdress + vals.GetValue(2).ToString() + System.Environment.NewLine;
                fulladdress = fulladdress + vals.GetValue(3).ToString() + System.Environment.NewLine;
                fulladdress = fulladdress + vals.GetValue(4).ToString() + System.Environment.NewLine;
                fulladdress = fulladdress + vals.GetValue(5).ToString() + System.Environment.NewLine;
                fulladdress = fulladdress + vals.GetValue(6).ToString() + System.Environment.NewLine;
                fulladdress = fulladdress + vals.GetValue(10).ToString() + System.Environment.NewLine;

                SetPrintTheLabel d = new SetPrintTheLabel(printTheLabel);
                // The print is marshalled because the COM objects and combo boxes belong to the UI
                // thread. Invoke waits for it to finish, so currentlyPrinting stays true until the
                // label is done.
                this.Invoke(d, new object[] { vals.GetValue(0).ToString(), returnAddress, fulladdress, itemString.Trim(), vals.GetValue(8).ToString(), transactionId }); 
            }

            currentlyPrinting = false;
        }
        #endregion

        #region Configuration Section
        /// <summary>
        /// The window is shown non-modally, so this form keeps running while it is open.
        /// </summary>
        private void bConfiguration_Click(object sender, EventArgs e)
        {
            fConfig = new fConfiguration();
            fConfig.Show();
        }

        /// <summary>
        /// Loads the first configs row that has a login into the fields and applies the paused
        /// states to the timers. It returns false when no such row exists, leaving every default in
        /// place.
        /// </summary>
        bool loadConfig()
        {
            // Indexes: 0 login, 1 return address, 2 logo, 3 lastDownloaded, 4 printingPaused, 5
            // downloadsPaused, 6 showBuyerId, 7 showItem, 8 showTransactionId.
            ArrayList configFile = readDB("SELECT paypalLogin,returnAddress,logo,lastDownloaded,printingPaused,downloadsPaused,showBuyerId,showItem,showTransactionId FROM configs WHERE paypalLogin <> ''");

            if (configFile.Count != 0)
            {
                Array vals = (Array)configFile[0];

                paypalLogin = vals.GetValue(0).ToString();
                returnAddress = vals.GetValue(1).ToString();
                logoLocation = vals.GetValue(2).ToString();
                // These casts require boolean columns; any other stored type throws
                // InvalidCastException.
                printingPaused = (bool)vals.GetValue(4);
                downloadsPaused = (bool)vals.GetValue(5);
                showItem = (bool)vals.GetValue(7);
                showBuyerId = (bool)vals.GetValue(6);
                showTransactionId = (bool)vals.GetValue(8);

                // A paused state is restored by relabelling the button and disabling the timer,
                // the same as a click on the button would do.
                if (downloadsPaused)
                {
                    bPauseDownloads.Text = "Resume Downloads";
                    tDownload.Enabled = false;
                
                }

                if (printingPaused)
                {
                    bPausePrinting.Text = "Resume Printing";
                    tPrint.Enabled = false;

                }

                // DBNull.ToString gives an empty string, so a null lastDownloaded means the first
                // search starts 30 minutes back; otherwise the search resumes from the stored
                // time.
                if (vals.GetValue(3).ToString() == "" || vals.GetValue(3).ToString() == null)
                {
                    everDownloaded = false;
                }
                else
                {
                    everDownloaded = true;
                    dtLastDownloaded = (DateTime)vals.GetValue(3);
                }

                if (logoLocation == "" || logoLocation == null)
                {
                    logoLocation = System.Windows.Forms.Application.StartupPath + "\\media\\logos\\Miscellaneous\\Mcycle.BMP";
                }
                else
                {
                    // Collapses doubled backslashes, because safeSQL doubles each one when
                    // Form1_FormClosing saves the path.
                    logoLocation = logoLocation.Replace(@"\\", @"\"); 
                }

                // An empty stored address falls back to the same text the field starts with.
                if (returnAddress == "" || returnAddress == null)
                {
                    returnAddress =
                     "Example Traders" + System.Environment.NewLine +
                     "1 Sample Street, Sampleton AB1 2CD" + System.Environment.NewLine +
                     "Telephone 01632 960000";
                }

                return true;
            }
            return false;
        }


        /// <summary>
        /// Saves the settings into every configs row, since there is no WHERE clause. Booleans are
        /// concatenated as True or False. lastDownloaded is not written here; bgwDownload_DoWork
        /// saves it.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            readDB("UPDATE configs SET paypalLogin='" + safeSQL(paypalLogin) + "',returnAddress = '" + safeSQL(returnAddress) + "',logo='" + safeSQL(logoLocation) + "',printingPaused=" + printingPaused + ",downloadsPaused=" + downloadsPaused + ",showBuyerId=" + showBuyerId + ",showItem=" + showItem + ",showTransactionId=" + showTransactionId);
        }

        /// <summary>
        /// Toggles the timer only; a download that is already running continues to its end.
        /// </summary>
        private void bPauseDownloads_Click(object sender, EventArgs e)
        {
            if (downloadsPaused == false)
            {
                downloadsPaused = true;
                bPauseDownloads.Text = "Resume Downloads";
                tDownload.Enabled = false;
            }
            else
            {
                downloadsPaused = false;
                bPauseDownloads.Text = "Pause Downloads";
                tDownload.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Handles clicks on the two image columns that refreshDGV adds: index 8 prints a label
        /// now, and index 7 opens a details window.
        /// </summary>
        private void dgvTransactions_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click reports row -1.
            if (e.RowIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex == 8)
            {
                // Cell 0 is the hidden ID column; hiding a column does not change its index.
                string ID = dgvTransactions[0, e.RowIndex].Value.ToString();
                

                // The flag makes tPrint_Tick skip starting a worker while this label is prepared.
                currentlyPrinting = true;
                ArrayList printInfo = readDB("SELECT ID,Name,Street1,Street2,CityName,StateOrProvince,Postalcode,TransactionID,BuyerId,Country,CountryName FROM transactions WHERE ID = " + ID);
                if (printInfo.Count != 0)
                {
                    string fulladdress = "";

                    Array vals = (Array)printInfo[0];
                    string transactionId = vals.GetValue(7).ToString();

                    ArrayList itemList = readDB("SELECT Name FROM PaymentItemType WHERE TransactionID='" + safeSQL(transactionId) + "'");


                    string itemString = "";
                    string itemCountString = itemList.Count.ToString();
                    for (int count = 0; count < itemList.Count; count++)
                    {
                        Array itemVals = (Array)itemList[count];

                        if (count == 0)
                        {
                            itemString = itemVals.GetValue(0).ToString();
                        }
                    }


                    if (itemList.Count > 1)
                    {
                        // This text differs from the automatic label: three items starting with
                        // "Cap" give "Cap (+3 items)".
                        itemString = itemString + " (+" + itemCountString + " items)";
                    }


                    fulladdress = fulladdress + vals.GetValue(1).ToString() + System.Environment.NewLine;
                    fulladdress = fulladdress + vals.GetValue(2).ToString() + System.Environment.NewLine;
                    fulladdress = fulladdress + vals.GetValue(3).ToString() + System.Environment.NewLine;
                    fulladdress = fulladdress + vals.GetValue(4).ToString() + System.Environment.NewLine;
                    fulladdress = fulladdress + vals.GetValue(5).ToString() + System.Environment.NewLine;
                    fulladdress = fulladdress + vals.GetValue(6).ToString() + System.Environment.NewLine;
                    fulladdress = fulladdress + vals.GetValue(10).ToString() + System.Environment.NewLine;


                    // Printed directly on the UI thread. The row is not marked Printed, so an
                    // unprinted row will still be printed again by bgwPrint.
                    printLabel(returnAddress, fulladdress, itemString, vals.GetValue(8).ToString(), transactionId);
                }
                currentlyPrinting = false;
            }

            if (e.ColumnIndex == 7)
            {
                string ID = dgvTransactions[0, e.RowIndex].Value.ToString();

                // Indexes: 0 TransactionID, 1 GrossAmount, 2 GrossAmountID, 3 FeeAmount, 4
                // PaymentDate, 5 Name, 6–10 address parts, 11 BuyerId, 12 Country, 13 CountryName.
                ArrayList orderInfo = readDB("SELECT TransactionID,GrossAmount,GrossAmountID,FeeAmount,PaymentDate,Name,Street1,Street2,CityName,StateOrProvince,Postalcode,BuyerId,Country,CountryName FROM transactions WHERE ID = " + ID);
                if (orderInfo.Count != 0)
                {
                    Array vals = (Array)orderInfo[0];
                    string transactionId = vals.GetValue(0).ToString();

                    DataTable itemsInOrder = queryDB("SELECT Num,Name FROM PaymentItemType WHERE TransactionID='" + safeSQL(transactionId) + "'");

                    details detailsForm = new details();
                    // The window is shown first and its controls are filled afterwards.
                    detailsForm.Show();

                    // The casts need decimal columns, and {0:C} uses the current culture's
                    // currency format. Example: gross 20.00 and fee 0.88 give a net of 19.12.
                    detailsForm.lTotalAmount.Text = String.Format("{0:C}", (decimal)vals.GetValue(1));
                    detailsForm.lFeeAmount.Text = String.Format("{0:C}", (decimal)vals.GetValue(3));
                    decimal net = ((decimal)vals.GetValue(1) - (decimal)vals.GetValue(3));
                    detailsForm.lNetAmount.Text = String.Format("{0:C}", net);
                    detailsForm.lDateTime.Text = vals.GetValue(4).ToString();
                    string fulladdress = "";
                    fulladdress = fulladdress + vals.GetValue(5).ToString() + System.Environment.NewLine;
                    // Empty address parts are skipped, unlike on the label. The country name comes
                    // last and has no trailing newline.
                    if (vals.GetValue(6).ToString().Length > 0)
                    {
                        fulladdress = fulladdress + vals.GetValue(6).ToString() + System.Environment.NewLine;
                    }
                    if (vals.GetValue(7).ToString().Length > 0)
                    {
                        fulladdress = fulladdress + vals.GetValue(7).ToString() + System.Environment.NewLine;
                    }
                    if (vals.GetValue(8).ToString().Length > 0)
                    {
                        fulladdress = fulladdress + vals.GetValue(8).ToString() + System.Environment.NewLine;
                    }
                    if (vals.GetValue(9).ToString().Length > 0)
                    {
                        fulladdress = fulladdress + vals.GetValue(9).ToString() + System.Environment.NewLine;
                    }
                    if (vals.GetValue(10).ToString().Length > 0)
                    {
                        fulladdress = fulladdress + vals.GetValue(10).ToString() + System.Environment.NewLine;
                    }
                    if (vals.GetValue(13).ToString().Length > 0)
                    {
                        fulladdress = fulladdress + vals.GetValue(13).ToString();
                    }

                    detailsForm.lPostalAddress.Text = fulladdress;
                    detailsForm.lEbayBuyerID.Text = vals.GetValue(11).ToString();

                    // The item grid gets its columns from the Num and Name fields of the query,
                    // renamed here.
                    detailsForm.dgvItems.DataSource = itemsInOrder;
                    detailsForm.dgvItems.Columns["Num"].HeaderText = "Item #";
                    detailsForm.dgvItems.Columns["Num"].Width = 80;
                    detailsForm.dgvItems.Columns["Name"].HeaderText = "Item Title";
                }
            }
        }

        /// <summary>
        /// Toggles the print timer; a label already being prepared still finishes.
        /// </summary>
        private void bPausePrinting_Click(object sender, EventArgs e)
        {
            if (printingPaused == false)
            {
                printingPaused = true;
                bPausePrinting.Text = "Resume Printing";
                tPrint.Enabled = false;
            }
            else
            {
                printingPaused = false;
                bPausePrinting.Text = "Pause Printing";
                tPrint.Enabled = true;
            }
        }

        /// <summary>
        /// The button's Tag holds the state. Hiding sets row 2 of the layout to zero height, and
        /// showing restores the designer's height of 83.
        /// </summary>
        private void bShowHideSearch_Click(object sender, EventArgs e)
        {
            if ((string)bShowHideSearch.Tag == "visible")
            {
                tableLayoutPanel1.RowStyles[2].Height = 0f;
                bShowHideSearch.Tag = "hidden";
                bShowHideSearch.Text = "Show Search";
                
                
            }
            else if ((string)bShowHideSearch.Tag == "hidden")
            {
                tableLayoutPanel1.RowStyles[2].Height = 83f;
                bShowHideSearch.Tag = "visible";
                bShowHideSearch.Text = "Hide Search";
            }
        }

        /// <summary>
        /// Builds a date-range WHERE clause, adds an optional text match, clears any TOP limit, and
        /// reloads the grid.
        /// </summary>
        private void bSearch_Click(object sender, EventArgs e)
        {

            // Jet date literals are month first. A From date on day 5 of month 3 gives #3/5/yyyy
            // 00:00:00#, and the To date ends at 23:59:59 so that whole day is included.
            searchSQL = " WHERE (PaymentDate >= #" + dtpFromDate.Value.Month + "/" + dtpFromDate.Value.Day + "/" + dtpFromDate.Value.Year + " 00:00:00# AND PaymentDate <= #" + dtpToDate.Value.Month + "/" + dtpToDate.Value.Day + "/" + dtpToDate.Value.Year + " 23:59:59#)";
            searchTOP = "";

            // With an empty search box only the date range applies.
            if (tbLookFor.Text != "")
            {
                searchSQL += " AND ";

                string lookIn = cbIn.Text;


                // Each choice maps to one column ("Email" searches Payer). LIKE with % on both
                // sides matches the text anywhere in the value.
                if (lookIn == "Transaction ID")
                {
                    searchSQL += " TransactionID LIKE '%" + safeSQL(tbLookFor.Text) + "%'";
                }

                if (lookIn == "First Name")
                {
                    searchSQL += " FirstName LIKE '%" + safeSQL(tbLookFor.Text) + "%'";
                }

                if (lookIn == "Last Name")
                {
                    searchSQL += " LastName LIKE '%" + safeSQL(tbLookFor.Text) + "%'";
                }

                if (lookIn == "Email")
                {
                    searchSQL += " Payer LIKE '%" + safeSQL(tbLookFor.Text) + "%'";
                }

                if (lookIn == "Postal Code")
                {
                    searchSQL += " PostalCode LIKE '%" + safeSQL(tbLookFor.Text) + "%'";
                }


            }

            showData();
        }

        /// <summary>
        /// Clears both fragments, so showData lists every stored transaction.
        /// </summary>
        private void bShowAll_Click(object sender, EventArgs e)
        {
            searchTOP = "";
            searchSQL = "";
            showData();
        }

        /// <summary>
        /// Opens the setup wizard non-modally.
        /// </summary>
        private void bSetupWizard_Click(object sender, EventArgs e)
        {
            fSetupWizard fSetupForm = new fSetupWizard();
            fSetupForm.Show();
        }

        /// <summary>
        /// Keeps the 100 newest payments, because showData orders by PaymentDate descending.
        /// </summary>
        private void bShowLast100_Click(object sender, EventArgs e)
        {
            searchTOP = " TOP 100";
            searchSQL = "";
            showData();
        }
    }
}
