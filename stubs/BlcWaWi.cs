// Stand-in for the Progress AppServer and its generated proxy BlcWaWi (the AppServer and
// Progress's .NET Open Client can't be had here). It does the back end's work in memory: the
// titles, their stock and the order numbers last as long as the service process and are shared
// by every connection.
using System;
using System.Collections.Generic;
using Progress.Open4GL.Proxy;

namespace SolbeVel {
    /// <summary>
    /// The AppServer procedures that ProgressUtils calls.
    /// </summary>
    public class BlcWaWi : IDisposable {

        #region Bestand

        /// <summary>
        /// A title as the back end keeps it.
        /// </summary>
        class StoredTitle {
            public int TitleNumber { get; set; }
            public string IsbNumber { get; set; }
            public string ShortTitle { get; set; }
            public int Stock { get; set; }
        }

        static readonly object __lock = new object();
        static readonly string[,] __identificationTypes = { { "KD", "Kundennummer" }, { "SHOP", "Onlineshop" }, { "VL", "Verlag" } };
        static readonly string[,] __itemTypes = { { "TN", "Titelnummer" }, { "ISBN", "ISBN" } };
        static readonly Dictionary<int, StoredTitle> __titles = new Dictionary<int, StoredTitle>();
        static int __lastHeader = 0;
        static int __lastOrder = 0;

        /// <summary>
        /// The stored title whose title number or ISBN is itemNumber, else null.
        /// </summary>
        static StoredTitle FindTitle(string itemNumber) {
            foreach (StoredTitle title in __titles.Values) {
                if (title.TitleNumber.ToString() == itemNumber || (!String.IsNullOrEmpty(title.IsbNumber) && title.IsbNumber == itemNumber))
                    return title;
            }
            return null;
        }

        #endregion

        /// <summary>
        /// This stub ignores the connection and opens nothing, while a generated Open Client proxy
        /// connects to the AppServer through the Connection it is given.
        /// </summary>
        public BlcWaWi(Connection connection) {
        }

        /// <summary>
        /// Releases nothing here, unlike a generated Open Client proxy, whose Dispose releases its
        /// AppServer connection.
        /// </summary>
        public void Dispose() {
        }

        #region Prozeduren

        public void SerGetIdentificationType(out StrongTypesNS.customerTypeDataTable customerType) {
            customerType = new StrongTypesNS.customerTypeDataTable();
            for (int i = 0; i < __identificationTypes.GetLength(0); i++) {
                var row = (StrongTypesNS.customerTypeRow)customerType.NewRow();
                row.identificationType = __identificationTypes[i, 0];
                row.Description = __identificationTypes[i, 1];
                customerType.Rows.Add(row);
            }
        }

        public void SerGetItemType(out StrongTypesNS.articleTypeDataTable articleType) {
            articleType = new StrongTypesNS.articleTypeDataTable();
            for (int i = 0; i < __itemTypes.GetLength(0); i++) {
                var row = (StrongTypesNS.articleTypeRow)articleType.NewRow();
                row.itemType = __itemTypes[i, 0];
                row.Description = __itemTypes[i, 1];
                articleType.Rows.Add(row);
            }
        }

        public void SerNewTitHdr(string identificationNumber, string identificationType, int titleNumber, string isbNumber, int sbNumber, string mainTitle,
            string shortTitle, bool isPrintProduct, decimal price, decimal tax, DateTime validFrom, int editionNumber, int editionYear,
            decimal weight, int stock, bool isPurchaseable, string otherData, int registrationNumber, string additionalData01, string additionalData02,
            string additionalData03, int discountCluster, ref string outIdentificationNumber, ref string outIdentificationType, ref string outReferenceNumberHeader, ref int outErrorNumber, ref string outErrorMessage) {
            lock (__lock) {
                bool known = false;
                for (int i = 0; i < __identificationTypes.GetLength(0); i++)
                    known |= __identificationTypes[i, 0] == identificationType;
                if (!known) {
                    outErrorNumber = 1;
                    outErrorMessage = "Unknown identification type " + identificationType;
                    return;
                }
                __titles[titleNumber] = new StoredTitle() { TitleNumber = titleNumber, IsbNumber = isbNumber, ShortTitle = shortTitle, Stock = stock };
                outIdentificationNumber = identificationNumber;
                outIdentificationType = identificationType;
                outReferenceNumberHeader = (++__lastHeader).ToString();
            }
        }

        public void SerNewStockEdi(string identificationNumber, string identificationType, int titleNumber, int editionNumber, int stock,
            int stockNumber, string otherData, ref string outIdentificationNumber, ref string outIdentificationType, ref int outErrorNumber, ref string outErrorMessage) {
            lock (__lock) {
                StoredTitle title;
                if (!__titles.TryGetValue(titleNumber, out title)) {
                    outErrorNumber = 2;
                    outErrorMessage = "Unknown title " + titleNumber;
                    return;
                }
                title.Stock = stock;
                outIdentificationNumber = identificationNumber;
                outIdentificationType = identificationType;
            }
        }

        public void SerGetTitAva(StrongTypesNS.inputTableDataTable inputTable, ref StrongTypesNS.outputTableDataTable outputTable) {
            lock (__lock) {
                foreach (StrongTypesNS.inputTableRow input in inputTable.Rows) {
                    var output = (StrongTypesNS.outputTableRow)outputTable.NewRow();
                    output.lineNumber = input.lineNumber;
                    StoredTitle title = FindTitle(input.itemNumber);
                    if (title == null) {
                        output.errorNumber = 3;
                        output.errorMessage = "Unknown item " + input.itemNumber;
                    } else {
                        output.resultAmount = Math.Min(input.requestedAmount, title.Stock);
                        output.shortTitle = title.ShortTitle;
                        if (output.resultAmount >= input.requestedAmount)
                            output.availabilityMessage = "available";
                        else if (output.resultAmount > 0)
                            output.availabilityMessage = "partly available";
                        else
                            output.availabilityMessage = "not available";
                    }
                    outputTable.Rows.Add(output);
                }
            }
        }

        public void SerNewOrdHdr(string identificationNumber, string identificationType, string referenceNumber, string modeOfDispatch,
            string orderUser, string orderCompany, int paymentType, string paymentInformation, string orderNumber, DateTime orderDate,
            string promotionNumber, int onlineCustomerNumber, int customerNumber, int customerNumberBLC, string addressTypList, string addressSalutation,
            string addressName1, string addressName2, string addressStreet, string addressCountry, string addressPostalCode,
            string addressCity, string email, int deliveryCustomerNumber, int deliveryCustomerNumberBLC, string deliveryAddressName1,
            string deliveryAddressName2, string deliveryAddressStreet, string deliveryAddressCountry, string deliveryAddressPostalCode, string deliveryAddressCity,
            int invoiceCustomerNumber, int invoiceCustomerNumberBLC, string invoiceAddressName1, string invoiceAddressName2, string invoiceAddressStreet,
            string invoiceAddressCountry, string invoiceAddressPostalCode, string invoiceAddressCity, int schoolAddressNumber, int schoolAddressNumberBLC,
            string schoolNumber, bool governmentInvoice, string governmentReferenceNumber, int paymentMethod, decimal deliveryCosts,
            decimal headerDiscountValue, decimal importOrderValue, string importTaxValues, decimal importTaxTotal, decimal importTotalSum,
            string contact, int contactNumber, int contactType, string contactLastname, string contactFirstname,
            string contactSex, int contactTitle1, int contactTitle2, string deliveryComment, string headerText01,
            string headerText02, string headerText03, string headerText04, string headerText05, string headerText06,
            StrongTypesNS.orderPositionDataTable orderPosition, ref string outIdentificationNumber, ref string outIdentificationType, ref string outReferenceNumber,
            ref string outModeOfDispatch, ref int outErrorNumber, ref string outErrorMessage, ref string outOrderNumber, ref StrongTypesNS.outPositionDataTable outPosition) {
            lock (__lock) {
                outIdentificationNumber = identificationNumber;
                outIdentificationType = identificationType;
                outReferenceNumber = referenceNumber;
                outModeOfDispatch = modeOfDispatch;
                outErrorNumber = 0;
                outErrorMessage = "";
                outOrderNumber = (++__lastOrder).ToString();
                outPosition = new StrongTypesNS.outPositionDataTable();
                int position = 0;
                foreach (StrongTypesNS.orderPositionRow line in orderPosition.Rows) {
                    var row = (StrongTypesNS.outPositionRow)outPosition.NewRow();
                    row.lineNumber = line.lineNumber;
                    row.itemNumber = line.itemNumber;
                    row.itemType = line.itemType;
                    row.requestedAmount = line.requestedAmount;
                    row.refernceNumberPosition = line.refernceNumberPosition;
                    row.identificationPlaceOfDelivery = line.identificationPlaceOfDelivery;
                    row.orderType = line.orderType;
                    row.partyAttribute = line.partyAttribute;
                    row.salesmanCode = line.salesmanCode;
                    row.positionText01 = line.positionText01;
                    row.positionText02 = line.positionText02;
                    row.positionText03 = line.positionText03;
                    row.licenseKeyList = line.licenseKeyList;
                    row.subscriptionID = line.subscriptionID;
                    row.positionText04 = line.positionText04;
                    row.positionText05 = line.positionText05;
                    row.positionText06 = line.positionText06;
                    row.position = ++position;
                    StoredTitle title = FindTitle(line.itemNumber);
                    if (title == null) {
                        row.errorNumber = 3;
                        row.errorMessage = "Unknown item " + line.itemNumber;
                    } else {
                        row.orderAmount = Math.Min(line.requestedAmount, title.Stock);
                        title.Stock -= row.orderAmount;
                        row.shortTitle = title.ShortTitle;
                    }
                    outPosition.Rows.Add(row);
                }
            }
        }

        #endregion
    }
}
