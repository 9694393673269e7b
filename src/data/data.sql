CREATE TABLE transactions (
    ID INTEGER PRIMARY KEY,
    TransactionID TEXT, ParentTransactionID TEXT, Payer TEXT, PayerID TEXT, PayerStatus TEXT,
    Salutation TEXT, FirstName TEXT, MiddleName TEXT, LastName TEXT, Suffix TEXT,
    Name TEXT, Street1 TEXT, Street2 TEXT, CityName TEXT, StateOrProvince TEXT, Country TEXT, CountryName TEXT,
    Phone TEXT, PostalCode TEXT, ContactPhone TEXT, ReceiptID TEXT, PaymentType TEXT, PaymentDate DATETIME,
    GrossAmount CURRENCY, GrossAmountID TEXT, FeeAmount CURRENCY, SettleAmount CURRENCY, TaxAmount CURRENCY,
    InvoiceID TEXT, Custom TEXT, Mem MEMO, BuyerID TEXT,
    Printed YESNO NOT NULL DEFAULT False
);

CREATE TABLE PaymentItemType (
    TransactionID TEXT, Name TEXT, Num TEXT, Quantity TEXT, Amount CURRENCY
);

CREATE TABLE configs (
    paypalLogin TEXT, returnAddress MEMO, logo TEXT, lastDownloaded DATETIME,
    printingPaused YESNO, downloadsPaused YESNO, showBuyerId YESNO, showItem YESNO, showTransactionId YESNO
);

INSERT INTO configs VALUES ('', '', '', NULL, False, False, True, True, True);
