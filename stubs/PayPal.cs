// Stand-in for PayPal's API web service and the web-reference proxy that calls it (paypal.wrPaypal):
// only the types and members that Form1 uses. Each account's payments are kept in
// paypal/<account>.xml beside the program, the XmlSerializer form of a PaymentTransactionType[];
// the account is the Subject of the request's credentials. The codes that PayPal sends as enums
// (payer status, country, payment type, currency) are strings here, empty where the file has none.
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace paypal.wrPaypal
{
    public enum PaymentTransactionClassCodeType { Received }

    public enum PaymentTransactionStatusCodeType { Success }

    public class UserIdPasswordType
    {
        public string Username;
        public string Password;
        public string Signature;
        public string Subject;
    }

    public class CustomSecurityHeaderType
    {
        public UserIdPasswordType Credentials;
    }

    public class BasicAmountType
    {
        [XmlAttribute] public string currencyID = "";
        [XmlText] public string Value;
    }

    public class PersonNameType
    {
        public string Salutation;
        public string FirstName;
        public string MiddleName;
        public string LastName;
        public string Suffix;
    }

    public class AddressType
    {
        public string Name;
        public string Street1;
        public string Street2;
        public string CityName;
        public string StateOrProvince;
        public string Country = "";
        public string CountryName;
        public string Phone;
        public string PostalCode;
    }

    public class PayerInfoType
    {
        public string Payer;
        public string PayerID;
        public string PayerStatus = "";
        public PersonNameType PayerName;
        public AddressType Address;
        public string ContactPhone;
    }

    public class PaymentInfoType
    {
        public string TransactionID;
        public string ParentTransactionID;
        public string ReceiptID;
        public string PaymentType = "";
        public DateTime PaymentDate;
        public BasicAmountType GrossAmount;
        public BasicAmountType FeeAmount;
        public BasicAmountType SettleAmount;
        public BasicAmountType TaxAmount;
    }

    public class AuctionInfoType
    {
        public string BuyerID;
    }

    public class PaymentItemType
    {
        public string Name;
        public string Number;
        public string Quantity;
        public BasicAmountType Amount;
    }

    public class PaymentItemInfoType
    {
        public string InvoiceID;
        public string Custom;
        public string Memo;
        public AuctionInfoType Auction;
        public PaymentItemType[] PaymentItem;
    }

    public class PaymentTransactionType
    {
        public PayerInfoType PayerInfo;
        public PaymentInfoType PaymentInfo;
        public PaymentItemInfoType PaymentItemInfo;
    }

    public class ErrorType
    {
        public string ShortMessage;
        public string LongMessage;
    }

    public class TransactionSearchRequestType
    {
        public string Version;
        public DateTime StartDate;
        public PaymentTransactionClassCodeType TransactionClass;
        public bool TransactionClassSpecified;
        public PaymentTransactionStatusCodeType Status;
    }

    public class TransactionSearchReq
    {
        public TransactionSearchRequestType TransactionSearchRequest;
    }

    public class PaymentTransactionSearchResultType
    {
        public string TransactionID;
    }

    public class TransactionSearchResponseType
    {
        public string Ack;
        public ErrorType[] Errors;
        public PaymentTransactionSearchResultType[] PaymentTransactions;
    }

    public class GetTransactionDetailsRequestType
    {
        public string Version;
        public string TransactionID;
    }

    public class GetTransactionDetailsReq
    {
        public GetTransactionDetailsRequestType GetTransactionDetailsRequest;
    }

    public class GetTransactionDetailsResponseType
    {
        public PaymentTransactionType PaymentTransactionDetails;
    }

    public class PayPalAPISoapBinding
    {
        /// <summary>
        /// Url is never read in this stub, while the real proxy sends its requests to this address.
        /// </summary>
        public string Url;
        public CustomSecurityHeaderType RequesterCredentials;

        // The payments of the account that the caller acts for; null when there is no such account.
        private PaymentTransactionType[] Payments()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "paypal", RequesterCredentials.Credentials.Subject + ".xml");
            if (!File.Exists(file))
            {
                return null;
            }
            using (FileStream stream = File.OpenRead(file))
            {
                return (PaymentTransactionType[])new XmlSerializer(typeof(PaymentTransactionType[])).Deserialize(stream);
            }
        }

        public TransactionSearchResponseType TransactionSearch(TransactionSearchReq req)
        {
            TransactionSearchResponseType res = new TransactionSearchResponseType();
            PaymentTransactionType[] payments = Payments();
            if (payments == null)
            {
                res.Ack = "Failure";
                res.Errors = new ErrorType[] { new ErrorType {
                    ShortMessage = "Authentication/Authorization Failed",
                    LongMessage = "You do not have permission to act for " + RequesterCredentials.Credentials.Subject + "." } };
                return res;
            }
            res.Ack = "Success";
            PaymentTransactionSearchResultType[] found = payments
                .Where(p => p.PaymentInfo.PaymentDate >= req.TransactionSearchRequest.StartDate)
                .Select(p => new PaymentTransactionSearchResultType { TransactionID = p.PaymentInfo.TransactionID }).ToArray();
            // The stub filters only on StartDate and ignores the request's TransactionClass and
            // Status, which PayPal's TransactionSearch also filters on.
            res.PaymentTransactions = found.Length > 0 ? found : null;
            return res;
        }

        public GetTransactionDetailsResponseType GetTransactionDetails(GetTransactionDetailsReq req)
        {
            // When the ID is unknown, First throws here. When no account file exists, Payments
            // gives null and First throws ArgumentNullException. PayPal's service instead reports
            // the failure inside its response.
            return new GetTransactionDetailsResponseType
            {
                PaymentTransactionDetails = Payments().First(p => p.PaymentInfo.TransactionID == req.GetTransactionDetailsRequest.TransactionID)
            };
        }
    }
}
