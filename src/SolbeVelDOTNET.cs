/*
 * Exposes a SOAP web service whose six web methods each hand their request to a static helper in
 * ProgressUtils, which opens a Progress AppServer connection through the Open4GL client and calls
 * one remote procedure on the BlcWaWi proxy. Request objects are either copied row by row into
 * strongly typed data tables or passed field by field as positional arguments. The procedure's
 * output tables and by-reference values are then copied back into response objects. Each helper
 * opens and disposes its own connection, so no connection is shared between calls; the only shared
 * state is the two static port defaults. Constructors of the request and response classes preset
 * most fields to "" or -1/0, so fields a SOAP client leaves out keep those values.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Configuration;
using Progress.Open4GL.DynamicAPI;
using Progress.Open4GL.Proxy;
using Progress.Open4GL;

namespace SolbeVel {
    /// <summary>
    /// Summary description for SolbeVelService
    /// </summary>
    [WebService(Namespace = "http://webservice.example/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class SolbeVelService : System.Web.Services.WebService {

        #region SOAP Aufrufe

        /// <summary>
        /// Passes the list through unchanged. The result's length and order come from the
        /// AppServer's output table, not from the input list, so callers should pair each
        /// QuantityOutput with its request through LineNumber, which is copied back from every
        /// output row.
        /// </summary>
        [WebMethod]
        public List<QuantityOutput> GetAmountForArticle(List<QuantityInput> inputData) {

            return ProgressUtils.GetQuantity(inputData);

        }

        /// <summary>
        /// Sends the order header and all its positions in one remote call. The response carries
        /// the header identifiers, an error number and text, and one OrderPositionOutput per
        /// position row the AppServer returns.
        /// </summary>
        [WebMethod]
        public OrderOutput SendOrder(OrderInput headerData) {
            return ProgressUtils.SendOrder(headerData);
        }

        /// <summary>
        /// Takes no input and returns the code/description pairs held in the AppServer's customer
        /// type table.
        /// </summary>
        [WebMethod]
        public List<IdentificationTypeOutput> GetIdentificationType() {
            return ProgressUtils.SerGetIdentificationType();
        }

        /// <summary>
        /// Takes no input and returns the code/description pairs held in the AppServer's article
        /// type table.
        /// </summary>
        [WebMethod]
        public List<ItemTypeOutput> GetItemType() {
            return ProgressUtils.SerGetItemType();
        }
        /// <summary>
        /// Creates a title through a single remote call. The response holds only the identifiers,
        /// header reference number and error values the procedure hands back.
        /// </summary>
        [WebMethod]
        public TitleOutput SendTitle(TitleInput headerData) {
            return ProgressUtils.SendTitle(headerData);
        }
        /// <summary>
        /// Posts a stock record through a single remote call. The response echoes the
        /// identification number and type together with an error number and message.
        /// </summary>
        [WebMethod]
        public SendStockOutput SendStock(SendStockInput stockInput) {
            return ProgressUtils.SendStock(stockInput);
        }
        #endregion



    }

    /// <summary>
    /// Utilities
    /// </summary>
    public class ProgressUtils {
        /// <summary>
        /// Lower bound of the client port range applied to each new Connection when the MinPort app
        /// setting is absent. Together with __maxPort it gives the range 2002 to 2202, which is 201
        /// ports.
        /// </summary>
        static int __minPort = 2002;
        /// <summary>
        /// Upper bound of the same port range, used when the MaxPort app setting is absent.
        /// </summary>
        static int __maxPort = 2202;

        /// <summary>
        /// Creates a fresh Connection and BlcWaWi proxy on every call, with nothing cached or
        /// pooled here. Each helper below wraps the result in a using block, so the proxy is
        /// disposed when the request finishes, including when the remote call throws.
        /// </summary>
        static public BlcWaWi AppServerConnect() {
            string aConnStr = ConfigurationManager.AppSettings["ProgressConnectionString"].ToString();
            if (aConnStr != null) {
                // The three empty strings fill the user id, password and AppServer info arguments
                // of the Open4GL Connection constructor. The URL is therefore the only connection
                // detail taken from configuration.
                Connection aCon = new Connection(aConnStr, "", "", "");
                // MaxPort and MinPort override their defaults independently of each other.
                // Convert.ToInt32 throws a FormatException for a non-numeric setting such as
                // "abc", and that exception stops the request before any proxy is created.
                if (ConfigurationManager.AppSettings["MaxPort"] != null)
                    aCon.NsClientMaxPort = Convert.ToInt32(ConfigurationManager.AppSettings["MaxPort"]);
                else
                    aCon.NsClientMaxPort = __maxPort;
                if (ConfigurationManager.AppSettings["MinPort"] != null)
                    aCon.NsClientMinPort = Convert.ToInt32(ConfigurationManager.AppSettings["MinPort"]);
                else
                    aCon.NsClientMinPort = __minPort;
                // The configured connection is handed to the BlcWaWi proxy. That proxy is the
                // object every helper calls its remote procedure on.
                BlcWaWi aBlc = new BlcWaWi(aCon);
                return aBlc;
            }
            return null;
        }

        /// <summary>
        /// Erfragt die Verfügbarkeiten
        /// </summary>
        static internal List<QuantityOutput> GetQuantity(List<QuantityInput> inputData) {

            // Created empty here because it is passed by reference. The loop after the call reads
            // whatever table the reference holds once the remote procedure returns.
            StrongTypesNS.outputTableDataTable appReturnData = new StrongTypesNS.outputTableDataTable();
            // The input table is filled completely before any connection is opened, so mapping the
            // request costs no AppServer time.
            StrongTypesNS.inputTableDataTable appInputData = new StrongTypesNS.inputTableDataTable();
            List<QuantityOutput> returnVal = new List<QuantityOutput>();

            // Adds one row per QuantityInput, in list order. An empty list sends an empty table,
            // and a null list throws NullReferenceException here, before any connection is made.
            foreach (QuantityInput qInput in inputData) {
                // NewinputTableRow only creates a row with the table's schema. The row joins the
                // table when Rows.Add runs after all columns are set.
                StrongTypesNS.inputTableRow aInput = appInputData.NewinputTableRow();
                aInput.lineNumber = qInput.LineNumber;
                aInput.identificationType = qInput.IdentificationType;
                aInput.identificationNumber = qInput.IdentificationNumber;
                aInput.itemNumber = qInput.ItemNumber;
                aInput.itemType = qInput.ItemType;
                aInput.requestedAmount = qInput.RequestedAmount;
                appInputData.Rows.Add(aInput);
            }
            // Any exception from the connect or the remote call leaves this method. ASP.NET
            // returns it to the caller as a SOAP fault, and the using block still disposes the
            // proxy.
            using (var wawiblc = ProgressUtils.AppServerConnect()) {
                // A single round trip: the whole input table goes out and the output table comes
                // back by reference.
                wawiblc.SerGetTitAva(appInputData, ref appReturnData);
                foreach (StrongTypesNS.outputTableRow outputRow in appReturnData.Rows) {
                    QuantityOutput qOutput = new QuantityOutput();
                    qOutput.LineNumber = outputRow.lineNumber;
                    qOutput.ResultAmount = outputRow.resultAmount;
                    qOutput.ShortTitle = outputRow.shortTitle;
                    qOutput.MessageNumber = outputRow.messageNumber;
                    qOutput.MessageNbrBLC = outputRow.messageNbrBLC;
                    // The output column messageDscription feeds MessageText, and errorMessage
                    // further down feeds ErrorText. The DTO names differ from the column names, so
                    // a search on one name will not find the other.
                    qOutput.MessageText = outputRow.messageDscription;
                    qOutput.ErrorNumber = outputRow.errorNumber;
                    qOutput.ErrorText = outputRow.errorMessage;
                    qOutput.AvailabilityMessage = outputRow.availabilityMessage;
                    returnVal.Add(qOutput);
                }

            }
            // Returned after the using block has closed the connection, so the list holds plain
            // objects with no link to the data tables.
            return returnVal;
        }
        /// <summary>
        /// Erhalte eine gefüllte OrderOutput Ojekt. 
        /// </summary>
        static internal OrderOutput SendOrder(OrderInput orderInputData) {
            // Collects the header values the procedure returns plus one entry per returned
            // position. BlcOrderPos is already an empty list from the constructor.
            OrderOutput overAllOutput = new OrderOutput();
            // Stays null until the remote call assigns it through the final ref argument.
            StrongTypesNS.outPositionDataTable outOrderPositionAdditionalData = null;
            StrongTypesNS.orderPositionDataTable inOrderPositions = new StrongTypesNS.orderPositionDataTable();
            string outIdentificationNumber = "";
            string outIdentificationType = "";
            string outReferenceNumber = "";
            string outModeOfDispatch = "";
            // Preset to -1, the same value an OrderOutput starts with. If the procedure leaves it
            // unchanged, the caller sees -1 in ErrorNumber.
            int outErrorNumber = -1;
            string outErrorMessage = "";
            string outOrderNumber = "";
            // Each OrderLine becomes one orderPosition row, with names mapped from PascalCase to
            // the table's column names. Because the OrderInput constructor sets positionData to an
            // empty list, an order sent without positions produces an empty position table rather
            // than an exception.
            foreach (var item in orderInputData.positionData) {
                StrongTypesNS.orderPositionRow inLine = inOrderPositions.NeworderPositionRow();
                inLine.lineNumber = item.LineNumber;
                inLine.itemNumber = item.ItemNumber;
                inLine.itemType = item.ItemType;
                inLine.requestedAmount = item.RequestedAmount;
                inLine.refernceNumberPosition = item.ReferenceNumberPosition;
                inLine.identificationPlaceOfDelivery = item.IdentificationPlaceOfDelivery;
                inLine.orderType = item.OrderType;
                inLine.partyAttribute = item.PartyAttribute;
                inLine.salesmanCode = item.SalesmanCode;
                inLine.cexNumber = item.CexNumber;
                inLine.orderNumber = item.OrderNumber;
                inLine.positionType = item.PositionType;
                inLine.titleDescription = item.TitleDescription;
                inLine.singlePrice = item.SinglePrice;
                inLine.discountPercent = item.DiscountPercent;
                inLine.sumPrice = item.SumPrice;
                inLine.DiscountValue = item.DiscountValue;
                inLine.ImportTaxRate = item.ImportTaxRate;
                inLine.ImportTaxVal = item.ImportTaxVal;
                inLine.positionText01 = item.PositionText01;
                inLine.positionText02 = item.PositionText02;
                inLine.positionText03 = item.PositionText03;
                inLine.licenseKeyList = item.LicenseKeyList;
                inLine.subscriptionID = item.SubscriptionID;
                inLine.positionText04 = item.PositionText04;
                inLine.positionText05 = item.PositionText05;
                inLine.positionText06 = item.PositionText06;
                inOrderPositions.Rows.Add(inLine);
            }
            // The connection opens only after every position row has been built.
            using (var wawiblc = ProgressUtils.AppServerConnect()) {
                // The header fields are passed positionally and must follow the remote procedure's
                // parameter order exactly. Many neighbours share a type, for example AddressName1
                // and AddressName2, or the -1 defaulted ints, so a swap still compiles and
                // silently moves values into the wrong parameter. The position table comes next,
                // followed by eight ref outputs.
                wawiblc.SerNewOrdHdr(orderInputData.IdentificationNumber, orderInputData.IdentificationType, orderInputData.ReferenceNumber, orderInputData.ModeOfDispatch,
                    orderInputData.OrderUser, orderInputData.OrderCompany, orderInputData.PaymentType, orderInputData.PaymentInformation, orderInputData.OrderNumber, orderInputData.OrderDate,
                    orderInputData.PromotionNumber, orderInputData.OnlineCustomerNumber, orderInputData.CustomerNumber, orderInputData.CustomerNumberBLC, orderInputData.AddressTypList, orderInputData.AddressSalutation,
                    orderInputData.AddressName1, orderInputData.AddressName2, orderInputData.AddressStreet, orderInputData.AddressCountry, orderInputData.AddressPostalCode,
                    orderInputData.AddressCity, orderInputData.Email, orderInputData.DeliveryCustomerNumber, orderInputData.DeliveryCustomerNumberBLC, orderInputData.DeliveryAddressName1,
                    orderInputData.DeliveryAddressName2, orderInputData.DeliveryAddressStreet, orderInputData.DeliveryAddressCountry, orderInputData.DeliveryAddressPostalCode, orderInputData.DeliveryAddressCity,
                    orderInputData.InvoiceCustomerNumber, orderInputData.InvoiceCustomerNumberBLC, orderInputData.InvoiceAddressName1, orderInputData.InvoiceAddressName2, orderInputData.InvoiceAddressStreet,
                    orderInputData.InvoiceAddressCountry, orderInputData.InvoiceAddressPostalCode, orderInputData.InvoiceAddressCity, orderInputData.SchoolAddressNumber, orderInputData.SchoolAddressNumberBLC,
                    orderInputData.SchoolNumber, orderInputData.GovernmentInvoice, orderInputData.GovernmentReferenceNumber, orderInputData.PaymentMethod, orderInputData.DeliveryCosts,
                    orderInputData.HeaderDiscountValue, orderInputData.ImportOrderValue, orderInputData.ImportTaxValues, orderInputData.ImportTaxTotal, orderInputData.ImportTotalSum,
                    orderInputData.Contact, orderInputData.ContactNumber, orderInputData.ContactType, orderInputData.ContactLastname, orderInputData.ContactFirstname,
                    orderInputData.ContactSex, orderInputData.ContactTitle1, orderInputData.ContactTitle2, orderInputData.DeliveryComment, orderInputData.HeaderText01,
                    orderInputData.HeaderText02, orderInputData.HeaderText03, orderInputData.HeaderText04, orderInputData.HeaderText05, orderInputData.HeaderText06,
                    inOrderPositions, ref outIdentificationNumber, ref outIdentificationType, ref outReferenceNumber, ref outModeOfDispatch, ref outErrorNumber, ref outErrorMessage, ref outOrderNumber, ref outOrderPositionAdditionalData);
                // Only these seven header values come back from the call. Every other OrderOutput
                // field, such as the addresses or CustomerNumber, keeps its constructor default of
                // "" or -1.
                overAllOutput.IdentificationNumber = outIdentificationNumber;
                overAllOutput.IdentificationType = outIdentificationType;
                overAllOutput.ReferenceNumber = outReferenceNumber;
                overAllOutput.ModeOfDispatch = outModeOfDispatch;
                overAllOutput.ErrorNumber = outErrorNumber;
                overAllOutput.ErrorText = outErrorMessage;
                overAllOutput.OrderNumber = outOrderNumber;
                // Adds one OrderPositionOutput per returned row, carrying the position and
                // sub-position numbers, order amount and messages from the AppServer. Inherited
                // OrderLine fields that are not copied here, for example SinglePrice,
                // DiscountValue and ImportTaxRate, keep their default of -1, and PositionType
                // stays 0.
                foreach (StrongTypesNS.outPositionRow opa in outOrderPositionAdditionalData.Rows) {
                    OrderPositionOutput opo = new OrderPositionOutput();
                    opo.LineNumber = opa.lineNumber;
                    opo.ItemNumber = opa.itemNumber;
                    opo.ItemType = opa.itemType;
                    opo.RequestedAmount = opa.requestedAmount;
                    opo.ReferenceNumberPosition = opa.refernceNumberPosition;
                    opo.IdentificationPlaceOfDelivery = opa.identificationPlaceOfDelivery;
                    opo.OrderType = opa.orderType;
                    opo.PartyAttribute = opa.partyAttribute;
                    opo.SalesmanCode = opa.salesmanCode;
                    // The output table names these columns position and subPosition, while the DTO
                    // calls them PositionNumber and SubPositionNumber.
                    opo.PositionNumber = opa.position;
                    opo.SubPositionNumber = opa.subPosition;
                    opo.OrderAmount = opa.orderAmount;
                    opo.ShortTitle = opa.shortTitle;
                    opo.MessageNumber = opa.messageNumber;
                    opo.MessageNbrBLC = opa.messageNbrBLC;
                    opo.MessageText = opa.messageDscription;
                    opo.ErrorNumber = opa.errorNumber;
                    opo.ErrorText = opa.errorMessage;

                    opo.PositionText01 = opa.positionText01;
                    opo.PositionText02 = opa.positionText02;
                    opo.PositionText03 = opa.positionText03;
                    opo.LicenseKeyList = opa.licenseKeyList;
                    opo.SubscriptionID = opa.subscriptionID;
                    opo.PositionText04 = opa.positionText04;
                    opo.PositionText05 = opa.positionText05;
                    opo.PositionText06 = opa.positionText06;
                    // BlcOrderPos keeps the row order of the output table.
                    overAllOutput.BlcOrderPos.Add(opo);
                }
            }
            return overAllOutput;
        }
        /// <summary>
        /// appReturnData is an out argument, so no table is created beforehand; the proxy call
        /// supplies it. Each row is reduced to its itemType and Description pair.
        /// </summary>
        static internal List<ItemTypeOutput> SerGetItemType() {
            var returnVal = new List<ItemTypeOutput>();
            StrongTypesNS.articleTypeDataTable appReturnData;
            using (var wawiblc = ProgressUtils.AppServerConnect()) {
                wawiblc.SerGetItemType(out appReturnData);
                foreach (StrongTypesNS.articleTypeRow outputRow in appReturnData.Rows) {
                    returnVal.Add(new ItemTypeOutput() { ItemType = outputRow.itemType, Description = outputRow.Description });
                }
            }

            return returnVal;
        }
        /// <summary>
        /// Works the same way as SerGetItemType, except that it reads the customer type table and
        /// maps identificationType and Description.
        /// </summary>
        static internal List<IdentificationTypeOutput> SerGetIdentificationType() {
            var returnVal = new List<IdentificationTypeOutput>();
            StrongTypesNS.customerTypeDataTable appReturnData;
            using (var wawiblc = ProgressUtils.AppServerConnect()) {
                wawiblc.SerGetIdentificationType(out appReturnData);
                foreach (StrongTypesNS.customerTypeRow outputRow in appReturnData.Rows) {
                    returnVal.Add(new IdentificationTypeOutput() { IdentificationType = outputRow.identificationType, Description = outputRow.Description });
                }
            }

            return returnVal;
        }

        /// <summary>
        /// Has no position table. All title fields go as positional arguments and five values
        /// return by reference, so the argument order must match the remote procedure.
        /// </summary>
        static internal TitleOutput SendTitle(TitleInput titleInputData) {
            TitleOutput overAllOutput = new TitleOutput();
            string outIdentificationNumber = "";
            string outIdentificationType = "";
            string outReferenceNumberHeader = "";
            // Starts at 0 here, unlike the -1 preset in SendOrder. If the procedure does not
            // assign it, the caller receives 0 in outErrorNumber.
            int outErrorNumber = 0;
            string outErrorMessage = "";
            // The ref locals are declared and preset before the call because C# requires ref
            // arguments to be definitely assigned.
            using (var wawiblc = ProgressUtils.AppServerConnect()) {
                wawiblc.SerNewTitHdr(titleInputData.identificationNumber, titleInputData.identificationType, titleInputData.titleNumber, titleInputData.isbNumber, titleInputData.sbNumber, titleInputData.mainTitle,
                    titleInputData.shortTitle, titleInputData.isPrintProduct, titleInputData.price, titleInputData.tax, titleInputData.validFrom, titleInputData.editionNumber, titleInputData.editionYear,
                    titleInputData.weight, titleInputData.stock, titleInputData.isPurchaseable, titleInputData.otherData, titleInputData.registrationNumber, titleInputData.additionalData01, titleInputData.additionalData02,
                    titleInputData.additionalData03, titleInputData.discountCluster, ref outIdentificationNumber, ref outIdentificationType, ref outReferenceNumberHeader, ref outErrorNumber, ref outErrorMessage);
                overAllOutput.outIdentificationNumber = outIdentificationNumber;
                overAllOutput.outIdentificationType = outIdentificationType;
                overAllOutput.outReferenceNumberHeader = outReferenceNumberHeader;
                overAllOutput.outErrorNumber = outErrorNumber;
                overAllOutput.outErrorMessage = outErrorMessage;
            }
            return overAllOutput;
        }
        /// <summary>
        /// Sends seven stock fields in order and copies the four by-reference results into the
        /// response. Only one connection round trip is made.
        /// </summary>
        static internal SendStockOutput SendStock(SendStockInput sendStockInput) {
            SendStockOutput overAllOutput = new SendStockOutput();
            string outIdentificationNumber = "";
            string outIdentificationType = "";
            // Preset to 0, which is also SendStockOutput's own default, so an untouched value
            // looks the same as the constructor value.
            int outErrorNumber = 0;
            string outErrorMessage = "";
            using (var wawiblc = ProgressUtils.AppServerConnect()) {
                wawiblc.SerNewStockEdi(sendStockInput.identificationNumber, sendStockInput.identificationType, sendStockInput.titleNumber, sendStockInput.editionNumber, sendStockInput.stock,
                    sendStockInput.stockNumber, sendStockInput.otherData, ref outIdentificationNumber, ref outIdentificationType, ref outErrorNumber, ref outErrorMessage);
                overAllOutput.outIdentificationNumber = outIdentificationNumber;
                overAllOutput.outIdentificationType = outIdentificationType;
                overAllOutput.outErrorNumber = outErrorNumber;
                overAllOutput.outErrorMessage = outErrorMessage;
            }
            return overAllOutput;
        }
    }

    #region Input Parameter



    /// <summary>
    /// Restklasse zum ermitteln der Verfügbarkeiten, hier können mehrere Artikel im
    /// Array übergeben werden
    /// </summary>
    public class QuantityInput {

        /// <summary>
        /// Request-to-result correlation key. GetQuantity copies it into the input row, and the
        /// caller matches each output row's LineNumber back to it.
        /// </summary>
        public int LineNumber { get; set; }
        public string IdentificationType { get; set; }
        public string IdentificationNumber { get; set; }
        public string ItemNumber { get; set; }
        public string ItemType { get; set; }
        public int RequestedAmount { get; set; }

        /// <summary>
        /// Fields a SOAP client omits keep these values, so a missing LineNumber reaches the
        /// AppServer as -1 and a missing RequestedAmount as 0.
        /// </summary>
        public QuantityInput() {
            LineNumber = -1;
            IdentificationType = "";
            IdentificationNumber = "";
            ItemNumber = "";
            ItemType = "";
            RequestedAmount = 0;
        }
    }
    /// <summary>
    /// Order header sent by SendOrder. XmlSerializer uses each public property name as the SOAP
    /// element name, so renaming a property changes the service contract for existing clients.
    /// </summary>
    public class OrderInput {
        public string IdentificationNumber { get; set; }
        public string IdentificationType { get; set; }
        public string ReferenceNumber { get; set; }
        public string ModeOfDispatch { get; set; }
        public string OrderUser { get; set; }
        public string OrderCompany { get; set; }
        public int PaymentType { get; set; }
        public string PaymentInformation { get; set; }
        public string OrderNumber { get; set; }
        public DateTime OrderDate { get; set; }
        public string PromotionNumber { get; set; }
        public int OnlineCustomerNumber { get; set; }
        public int CustomerNumber { get; set; }
        public int CustomerNumberBLC { get; set; }
        /// <summary>
        /// AddressTypList and AddressSalutation are the only properties the constructor leaves
        /// unset, so they stay null when a client omits them.
        /// </summary>
        public string AddressTypList { get; set; }
        public string AddressSalutation { get; set; }
        public string AddressName1 { get; set; }
        public string AddressName2 { get; set; }
        public string AddressStreet { get; set; }
        public string AddressCountry { get; set; }
        public string AddressPostalCode { get; set; }
        public string AddressCity { get; set; }
        public string Email { get; set; }
        public int DeliveryCustomerNumber { get; set; }
        public int DeliveryCustomerNumberBLC { get; set; }
        public string DeliveryAddressName1 { get; set; }
        public string DeliveryAddressName2 { get; set; }
        public string DeliveryAddressStreet { get; set; }
        public string DeliveryAddressCountry { get; set; }
        public string DeliveryAddressPostalCode { get; set; }
        public string DeliveryAddressCity { get; set; }
        public int InvoiceCustomerNumber { get; set; }
        public int InvoiceCustomerNumberBLC { get; set; }
        public string InvoiceAddressName1 { get; set; }
        public string InvoiceAddressName2 { get; set; }
        public string InvoiceAddressStreet { get; set; }
        public string InvoiceAddressCountry { get; set; }
        public string InvoiceAddressPostalCode { get; set; }
        public string InvoiceAddressCity { get; set; }
        public int SchoolAddressNumber { get; set; }
        public int SchoolAddressNumberBLC { get; set; }
        public string SchoolNumber { get; set; }
        public bool GovernmentInvoice { get; set; }
        public string GovernmentReferenceNumber { get; set; }
        public int PaymentMethod { get; set; }
        public decimal DeliveryCosts { get; set; }
        public decimal HeaderDiscountValue { get; set; }
        public decimal ImportOrderValue { get; set; }
        public string ImportTaxValues { get; set; }
        public decimal ImportTaxTotal { get; set; }
        public decimal ImportTotalSum { get; set; }
        public string Contact { get; set; }
        public int ContactNumber { get; set; }
        public int ContactType { get; set; }
        public string ContactLastname { get; set; }
        public string ContactFirstname { get; set; }
        public string ContactSex { get; set; }
        public int ContactTitle1 { get; set; }
        public int ContactTitle2 { get; set; }
        public string DeliveryComment { get; set; }
        public string HeaderText01 { get; set; }
        public string HeaderText02 { get; set; }
        public string HeaderText03 { get; set; }
        public string HeaderText04 { get; set; }
        public string HeaderText05 { get; set; }
        public string HeaderText06 { get; set; }
        /// <summary>
        /// The lower-case name is the SOAP element clients must send for the order positions.
        /// </summary>
        public List<OrderLine> positionData { get; set; }
        /// <summary>
        /// The defaults follow one pattern: strings start at "", ints and decimals at -1,
        /// GovernmentInvoice at false and OrderDate at DateTime.MinValue. That way an omitted field
        /// reaches the AppServer as one of these values.
        /// </summary>
        public OrderInput() {
            IdentificationNumber = "";
            IdentificationType = "";
            ReferenceNumber = "";
            ModeOfDispatch = "";
            OrderUser = "";
            OrderCompany = "";
            PaymentType = -1;
            PaymentInformation = "";
            OrderNumber = "";
            OrderDate = DateTime.MinValue;
            PromotionNumber = "";
            OnlineCustomerNumber = -1;
            CustomerNumber = -1;
            CustomerNumberBLC = -1;
            AddressName1 = "";
            AddressName2 = "";
            AddressStreet = "";
            AddressCountry = "";
            AddressPostalCode = "";
            AddressCity = "";
            Email = "";
            DeliveryCustomerNumber = -1;
            DeliveryCustomerNumberBLC = -1;
            DeliveryAddressName1 = "";
            DeliveryAddressName2 = "";
            DeliveryAddressStreet = "";
            DeliveryAddressCountry = "";
            DeliveryAddressPostalCode = "";
            DeliveryAddressCity = "";
            InvoiceCustomerNumber = -1;
            InvoiceCustomerNumberBLC = -1;
            InvoiceAddressName1 = "";
            InvoiceAddressName2 = "";
            InvoiceAddressStreet = "";
            InvoiceAddressCountry = "";
            InvoiceAddressPostalCode = "";
            InvoiceAddressCity = "";
            SchoolAddressNumber = -1;
            SchoolAddressNumberBLC = -1;
            SchoolNumber = "";
            GovernmentInvoice = false;
            GovernmentReferenceNumber = "";
            PaymentMethod = -1;
            // These decimal amounts start at -1 rather than 0, so an omitted DeliveryCosts is
            // passed as -1.
            DeliveryCosts = -1;
            HeaderDiscountValue = -1;
            ImportOrderValue = -1;
            ImportTaxValues = "";
            ImportTaxTotal = -1;
            ImportTotalSum = -1;
            Contact = "";
            ContactNumber = -1;
            ContactType = -1;
            ContactLastname = "";
            ContactFirstname = "";
            ContactSex = "";
            ContactTitle1 = -1;
            ContactTitle2 = -1;
            DeliveryComment = "";
            HeaderText01 = "";
            HeaderText02 = "";
            HeaderText03 = "";
            HeaderText04 = "";
            HeaderText05 = "";
            HeaderText06 = "";
            // Always non-null after construction. The foreach in SendOrder relies on that when a
            // client sends no positions.
            positionData = new List<OrderLine>();
        }
    }
    /// <summary>
    /// One order position. SendOrder copies every property of it into an orderPosition row, and it
    /// is also the base class of OrderPositionOutput.
    /// </summary>
    public class OrderLine {
        public int LineNumber { get; set; }
        public string ItemNumber { get; set; }
        public string ItemType { get; set; }
        public int RequestedAmount { get; set; }
        public string ReferenceNumberPosition { get; set; }
        public string IdentificationPlaceOfDelivery { get; set; }
        public string OrderType { get; set; }
        public string PartyAttribute { get; set; }
        public string SalesmanCode { get; set; }
        public int CexNumber { get; set; }
        public string OrderNumber { get; set; }
        public int PositionType { get; set; }
        public string TitleDescription { get; set; }
        public decimal SinglePrice { get; set; }
        public decimal DiscountPercent { get; set; }
        public decimal SumPrice { get; set; }
        public decimal DiscountValue { get; set; }
        public decimal ImportTaxRate { get; set; }
        public decimal ImportTaxVal { get; set; }
        public string PositionText01 { get; set; }
        public string PositionText02 { get; set; }
        public string PositionText03 { get; set; }
        public string LicenseKeyList { get; set; }
        public string SubscriptionID { get; set; }
        public string PositionText04 { get; set; }
        public string PositionText05 { get; set; }
        public string PositionText06 { get; set; }

        /// <summary>
        /// Defaults are -1 for LineNumber, CexNumber and the decimal amounts, 0 for RequestedAmount
        /// and PositionType, and "" for the strings.
        /// </summary>
        public OrderLine() {
            LineNumber = -1;
            ItemNumber = "";
            ItemType = "";
            RequestedAmount = 0;
            ReferenceNumberPosition = "";
            IdentificationPlaceOfDelivery = "";
            OrderType = "";
            PartyAttribute = "";
            SalesmanCode = "";
            CexNumber = -1;
            OrderNumber = "";
            PositionType = 0;
            TitleDescription = "";
            SinglePrice = -1;
            DiscountPercent = -1;
            SumPrice = -1;
            DiscountValue = -1;
            ImportTaxRate = -1;
            ImportTaxVal = -1;
            PositionText01 = "";
            PositionText02 = "";
            PositionText03 = "";
            LicenseKeyList = "";
            SubscriptionID = "";
            PositionText04 = "";
            PositionText05 = "";
            PositionText06 = "";
        }
    }
    #endregion

    #region Output Parameter

    /// <summary>
    /// Ausgabe Parameter der AV
    /// </summary>
    public class QuantityOutput {
        /// <summary>
        /// Every one of these nine properties is overwritten from the output row in GetQuantity, so
        /// the constructor values only show up on instances built elsewhere.
        /// </summary>
        public int LineNumber { get; set; }
        /// <summary>
        /// Taken from the output table's resultAmount column, which is separate from the
        /// RequestedAmount of the matching input line.
        /// </summary>
        public int ResultAmount { get; set; }
        public string ShortTitle { get; set; }
        public int MessageNumber { get; set; }
        public int MessageNbrBLC { get; set; }
        public string MessageText { get; set; }
        public int ErrorNumber { get; set; }
        public string ErrorText { get; set; }
        public string AvailabilityMessage { get; set; }

        /// <summary>
        /// Sets the same kind of defaults as the input classes, with -1 for identifiers and codes
        /// and "" for text.
        /// </summary>
        public QuantityOutput() {
            LineNumber = -1;
            ResultAmount = 0;
            ShortTitle = "";
            MessageNumber = -1;
            MessageNbrBLC = -1;
            MessageText = "";
            ErrorNumber = -1;
            ErrorText = "";
            AvailabilityMessage = "";
        }
    }
    /// <summary>
    /// A single code/description pair from the article type lookup returned by GetItemType.
    /// </summary>
    public class ItemTypeOutput {
        public string ItemType { get; set; }
        public string Description { get; set; }
        public ItemTypeOutput() {
            ItemType = String.Empty;
            Description = String.Empty;
        }
    }
    /// <summary>
    /// A single code/description pair from the customer type lookup returned by
    /// GetIdentificationType.
    /// </summary>
    public class IdentificationTypeOutput {
        public string IdentificationType { get; set; }
        public string Description { get; set; }
        public IdentificationTypeOutput() {
            IdentificationType = String.Empty;
            Description = String.Empty;
        }
    }
    /// <summary>
    /// Extends OrderLine with the values the AppServer returns per position, so one object carries
    /// both the echoed request fields and the result fields.
    /// </summary>
    public class OrderPositionOutput : OrderLine {
        public int PositionNumber { get; set; }
        public int SubPositionNumber { get; set; }
        public int OrderAmount { get; set; }
        public string ShortTitle { get; set; }
        public int MessageNumber { get; set; }
        public int MessageNbrBLC { get; set; }
        public string MessageText { get; set; }
        public int ErrorNumber { get; set; }
        public string ErrorText { get; set; }

        /// <summary>
        /// The OrderLine constructor runs first. The six inherited assignments at the end set the
        /// same values it already gave them.
        /// </summary>
        public OrderPositionOutput() {
            PositionNumber = -1;
            SubPositionNumber = -1;
            OrderAmount = 0;
            ShortTitle = "";
            MessageNumber = -1;
            MessageNbrBLC = -1;
            MessageText = "";
            ErrorNumber = -1;
            ErrorText = "";
            CexNumber = -1;
            OrderNumber = "";
            PositionType = 0;
            TitleDescription = "";
            SinglePrice = -1;
            DiscountPercent = -1;
            SumPrice = -1;
        }
    }
    /// <summary>
    /// Response of SendOrder. Apart from the seven header values and BlcOrderPos, SendOrder fills
    /// none of these properties, so they always reach the client as "" or -1.
    /// </summary>
    public class OrderOutput {
        public string IdentificationNumber { get; set; }
        public string IdentificationType { get; set; }
        public string ReferenceNumber { get; set; }
        public string ModeOfDispatch { get; set; }
        public int ErrorNumber { get; set; }
        public string ErrorText { get; set; }
        public string OrderNumber { get; set; }
        /// <summary>
        /// A string here, whereas OrderInput.PaymentType is an int.
        /// </summary>
        public string PaymentType { get; set; }
        public string PaymentInformation { get; set; }
        public DateTime OrderDate { get; set; }
        public string PromotionNumber { get; set; }
        public string OnlineCustomerNumber { get; set; }
        public int CustomerNumber { get; set; }
        public int CustomerNumberBLC { get; set; }
        public string AddressName1 { get; set; }
        public string AddressName2 { get; set; }
        public string AddressStreet { get; set; }
        public string AddressCountry { get; set; }
        public string AddressPostalCode { get; set; }
        public string AddressCity { get; set; }
        public string Email { get; set; }
        public int DeliveryCustomerNumber { get; set; }
        public int DeliveryCustomerNumberBLC { get; set; }
        public string DeliveryAddressName1 { get; set; }
        public string DeliveryAddressName2 { get; set; }
        public string DeliveryAddressStreet { get; set; }
        public string DeliveryAddressCountry { get; set; }
        public string DeliveryAddressPostalCode { get; set; }
        public string DeliveryAddressCity { get; set; }
        public int InvoiceCustomerNumber { get; set; }
        public int InvoiceCustomerNumberBLC { get; set; }
        public string InvoiceAddressName1 { get; set; }
        public string InvoiceAddressName2 { get; set; }
        public string InvoiceAddressStreet { get; set; }
        public string InvoiceAddressCountry { get; set; }
        public string InvoiceAddressPostalCode { get; set; }
        public string InvoiceAddressCity { get; set; }
        public int SchoolAddressNumber { get; set; }
        public int SchoolAddressNumberBLC { get; set; }
        /// <summary>
        /// An int here, whereas OrderInput.SchoolNumber is a string.
        /// </summary>
        public int SchoolNumber { get; set; }
        /// <summary>
        /// Created in the constructor, so SendOrder can add positions without a null check.
        /// </summary>
        public List<OrderPositionOutput> BlcOrderPos { get; set; }

        public OrderOutput() {
            IdentificationNumber = "";
            IdentificationType = "";
            ReferenceNumber = "";
            ModeOfDispatch = "";
            ErrorNumber = -1;
            ErrorText = "";
            OrderNumber = "";
            PaymentType = "";
            PaymentInformation = "";
            OrderDate = DateTime.MinValue;
            PromotionNumber = "";
            OnlineCustomerNumber = "";
            CustomerNumber = -1;
            CustomerNumberBLC = -1;
            AddressName1 = "";
            AddressName2 = "";
            AddressStreet = "";
            AddressCountry = "";
            AddressPostalCode = "";
            AddressCity = "";
            Email = "";
            DeliveryCustomerNumber = -1;
            DeliveryCustomerNumberBLC = -1;
            DeliveryAddressName1 = "";
            DeliveryAddressName2 = "";
            DeliveryAddressStreet = "";
            DeliveryAddressCountry = "";
            DeliveryAddressPostalCode = "";
            DeliveryAddressCity = "";
            InvoiceCustomerNumber = -1;
            InvoiceCustomerNumberBLC = -1;
            InvoiceAddressName1 = "";
            InvoiceAddressName2 = "";
            InvoiceAddressStreet = "";
            InvoiceAddressCountry = "";
            InvoiceAddressPostalCode = "";
            InvoiceAddressCity = "";
            SchoolAddressNumber = -1;
            SchoolAddressNumberBLC = -1;
            SchoolNumber = -1;
            BlcOrderPos = new List<OrderPositionOutput>();
        }
    }
    #endregion

    #region Titel Anlage
    /// <summary>
    /// Response of SendTitle. All five properties are overwritten from the by-reference results of
    /// SerNewTitHdr.
    /// </summary>
    public class TitleOutput {
        public string outIdentificationNumber { get; set; }
        public string outIdentificationType { get; set; }
        public string outReferenceNumberHeader { get; set; }
        public int outErrorNumber { get; set; }
        public string outErrorMessage { get; set; }
        /// <summary>
        /// These defaults reach the client only if the object is returned without passing through
        /// SendTitle's using block.
        /// </summary>
        public TitleOutput() {
            outIdentificationNumber = "";
            outIdentificationType = "";
            outReferenceNumberHeader = "";
            outErrorNumber = 0;
            outErrorMessage = "";
        }
    }

    #endregion
    /// <summary>
    /// Request of SendStock. Its seven properties are passed to SerNewStockEdi in exactly this
    /// order, and the lower-case names are the SOAP element names.
    /// </summary>
    public class SendStockInput {
        public string identificationNumber { get; set; }
        public string identificationType { get; set; }
        public int titleNumber { get; set; }
        public int editionNumber { get; set; }
        public int stock { get; set; }
        public int stockNumber { get; set; }
        public string otherData { get; set; }

        /// <summary>
        /// Numeric fields default to 0 and strings to "", so an omitted titleNumber is sent as 0.
        /// </summary>
        public SendStockInput() {
            identificationNumber = "";
            identificationType = "";
            titleNumber = 0;
            editionNumber = 0;
            stock = 0;
            stockNumber = 0;
            otherData = "";
        }
    }
    /// <summary>
    /// Response of SendStock, filled from the four by-reference values of SerNewStockEdi.
    /// </summary>
    public class SendStockOutput {
        public string outIdentificationNumber { get; set; }
        public string outIdentificationType { get; set; }
        public int outErrorNumber { get; set; }
        public string outErrorMessage { get; set; }
        /// <summary>
        /// outErrorNumber starts at 0, the same value SendStock presets before the call.
        /// </summary>
        public SendStockOutput() {
            outIdentificationNumber = "";
            outIdentificationType = "";
            outErrorNumber = 0;
            outErrorMessage = "";
        }
    }
}
