/*
 * Exercises the SOAP service end to end by posting hand-built envelopes over HTTP and reading the
 * result elements back with LINQ to XML. Every test goes through Call, which fails the test on a
 * non-success status and hands back the single operation result element, and Value, which reads
 * one child field of it. The back end keeps titles and stock between calls, so tests first store
 * titles with SendTitle and then check them through GetAmountForArticle or SendOrder. Each test
 * uses its own range of title numbers, so stock lowered in one test does not change what another
 * reads.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace SolbeVel.Tests {
    /// <summary>
    /// Posts SOAP envelopes to the running service (test.sh starts it) and reads the answers.
    /// Each test sends the titles that it uses first, under title numbers of its own.
    /// </summary>
    public class ServiceTests {
        /// <summary>
        /// The SOLBEVEL_URL environment variable wins; without it the tests expect the service on
        /// the local loopback port.
        /// </summary>
        static readonly string __url = Environment.GetEnvironmentVariable("SOLBEVEL_URL") ?? "http://127.0.0.1:8080/SolbeVelService.asmx";
        /// <summary>
        /// Result elements are looked up in this namespace, so if the service's namespace differs,
        /// Single and Element find nothing and every test fails.
        /// </summary>
        static readonly XNamespace __ns = "http://webservice.example/";
        /// <summary>
        /// One client is shared by all tests; the long timeout gives a slow back-end call time to
        /// answer before the test fails.
        /// </summary>
        static readonly HttpClient __client = new HttpClient() { Timeout = TimeSpan.FromSeconds(120) };

        #region Hilfen

        /// <summary>
        /// Calls the operation with the given parameter elements and returns its result element.
        /// </summary>
        static XElement Call(string operation, string parameters) {
            // The parameters are spliced in as raw text, so callers must pass well-formed XML with
            // any special characters already escaped.
            string envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<" + operation + " xmlns=\"http://webservice.example/\">" + parameters + "</" + operation + "></soap:Body></soap:Envelope>";
            var request = new HttpRequestMessage(HttpMethod.Post, __url) { Content = new StringContent(envelope, Encoding.UTF8, "text/xml") };
            // The SOAPAction value is the namespace plus the operation name, wrapped in quotes, as
            // the operation element's namespace is in the body.
            request.Headers.Add("SOAPAction", "\"http://webservice.example/" + operation + "\"");
            HttpResponseMessage response = __client.Send(request);
            string answer = response.Content.ReadAsStringAsync().Result;
            // Putting the answer body in the assertion message makes a SOAP fault's text appear in
            // the test output.
            Assert.True(response.IsSuccessStatusCode, answer);
            // Single throws unless exactly one element named operation plus "Result" exists, e.g.
            // SendTitle must yield one SendTitleResult.
            return XDocument.Parse(answer).Descendants(__ns + operation + "Result").Single();
        }

        static string Value(XElement element, string name) {
            // Element gives null when the child is missing, so a missing field ends the test with
            // a NullReferenceException rather than an assertion message.
            return element.Element(__ns + name).Value;
        }

        /// <summary>
        /// The identification number is always 77 and the main title is the short title plus a
        /// suffix; the default type VL is one the back end lists.
        /// </summary>
        static XElement SendTitle(int titleNumber, string isbNumber, string shortTitle, int stock, string identificationType = "VL") {
            return Call("SendTitle", "<headerData><identificationNumber>77</identificationNumber><identificationType>" + identificationType + "</identificationType>"
                + "<titleNumber>" + titleNumber + "</titleNumber><isbNumber>" + isbNumber + "</isbNumber><mainTitle>" + shortTitle + " (Hauptband)</mainTitle>"
                + "<shortTitle>" + shortTitle + "</shortTitle><stock>" + stock + "</stock></headerData>");
        }

        /// <summary>
        /// Always sends edition 1 with type VL, so only the title number and the new stock vary.
        /// </summary>
        static XElement SendStock(int titleNumber, int stock) {
            return Call("SendStock", "<stockInput><identificationNumber>77</identificationNumber><identificationType>VL</identificationType>"
                + "<titleNumber>" + titleNumber + "</titleNumber><editionNumber>1</editionNumber><stock>" + stock + "</stock></stockInput>");
        }

        /// <summary>
        /// Availability of the items (item number, requested amount), lines numbered from 1.
        /// </summary>
        static XElement[] GetAmount(params (string item, int amount)[] items) {
            // Lines are numbered by position from 1, e.g. GetAmount(("1401", 4), ("1499", 1))
            // sends LineNumber 1 and 2, each with type KD.
            string lines = String.Concat(items.Select((line, i) => "<QuantityInput><LineNumber>" + (i + 1) + "</LineNumber><IdentificationType>KD</IdentificationType>"
                + "<IdentificationNumber>77</IdentificationNumber><ItemNumber>" + line.item + "</ItemNumber><RequestedAmount>" + line.amount + "</RequestedAmount></QuantityInput>"));
            // The QuantityOutput elements come back in the order of the answer, which the tests
            // index as matching the request lines.
            return Call("GetAmountForArticle", "<inputData>" + lines + "</inputData>").Elements(__ns + "QuantityOutput").ToArray();
        }

        #endregion

        [Fact]
        public void GetIdentificationTypeListsTheBackEndsTypes() {
            var types = Call("GetIdentificationType", "").Elements(__ns + "IdentificationTypeOutput").ToArray();
            Assert.NotEmpty(types);
            Assert.All(types, t => Assert.NotEqual("", Value(t, "Description")));
            Assert.Contains(types, t => Value(t, "IdentificationType") == "VL");
        }

        [Fact]
        public void GetItemTypeListsTheBackEndsTypes() {
            var types = Call("GetItemType", "").Elements(__ns + "ItemTypeOutput").ToArray();
            Assert.NotEmpty(types);
            Assert.All(types, t => Assert.NotEqual("", Value(t, "ItemType")));
            Assert.All(types, t => Assert.NotEqual("", Value(t, "Description")));
        }

        [Fact]
        public void SendTitleStoresTitlesAndHandsBackTheirHeaders() {
            var first = SendTitle(1101, "9783000011018", "Lesebuch 1", 5);
            var second = SendTitle(1102, "9783000011025", "Lesebuch 2", 0);
            foreach (var answer in new[] { first, second }) {
                Assert.Equal("0", Value(answer, "outErrorNumber"));
                Assert.Equal("77", Value(answer, "outIdentificationNumber"));
                Assert.Equal("VL", Value(answer, "outIdentificationType"));
            }
            // Two stored titles must get distinct, non-empty header reference numbers.
            Assert.NotEqual("", Value(first, "outReferenceNumberHeader"));
            Assert.NotEqual(Value(first, "outReferenceNumberHeader"), Value(second, "outReferenceNumberHeader"));
            // The short title is read back through the availability call, which proves the title
            // was stored.
            Assert.Equal("Lesebuch 1", Value(GetAmount(("1101", 1))[0], "ShortTitle"));
        }

        [Fact]
        public void SendTitleRefusesAnUnknownIdentificationType() {
            var answer = SendTitle(1201, "9783000012015", "Atlas", 5, "XX");
            Assert.NotEqual("0", Value(answer, "outErrorNumber"));
            Assert.NotEqual("", Value(answer, "outErrorMessage"));
            // A refused title must not be stored, so asking for its availability yields an error
            // line.
            Assert.NotEqual("0", Value(GetAmount(("1201", 1))[0], "ErrorNumber"));
        }

        [Fact]
        public void SendStockSetsTheStockOfATitle() {
            SendTitle(1301, "9783000013012", "Physik 7", 2);
            var answer = SendStock(1301, 40);
            Assert.Equal("0", Value(answer, "outErrorNumber"));
            Assert.Equal("77", Value(answer, "outIdentificationNumber"));
            // Requesting 100 against a stock of 40 caps the result at 40, which shows the stock
            // was replaced rather than added to the earlier 2.
            Assert.Equal("40", Value(GetAmount(("1301", 100))[0], "ResultAmount"));

            // Title 1399 was never sent, so setting its stock must report an error number and
            // message.
            var unknown = SendStock(1399, 40);
            Assert.NotEqual("0", Value(unknown, "outErrorNumber"));
            Assert.NotEqual("", Value(unknown, "outErrorMessage"));
        }

        [Fact]
        public void GetAmountForArticleAnswersEachLine() {
            SendTitle(1401, "9783000014019", "Chemie 8", 10);
            SendTitle(1402, "9783000014026", "Chemie 9", 0);
            // With stock 10 for 1401 and 0 for 1402: 4 of 1401 gives 4; 15 of 1401 by its ISBN
            // gives 10; 1 of 1402 gives 0; 1499 is unknown.
            var lines = GetAmount(("1401", 4), ("9783000014019", 15), ("1402", 1), ("1499", 1));
            Assert.Equal(new[] { "1", "2", "3", "4" }, lines.Select(l => Value(l, "LineNumber")));
            Assert.Equal(new[] { "4", "10", "0" }, lines.Take(3).Select(l => Value(l, "ResultAmount")));
            Assert.Equal("Chemie 8", Value(lines[1], "ShortTitle"));
            // Full, capped and zero amounts map to these three messages in order.
            Assert.Equal(new[] { "available", "partly available", "not available" }, lines.Take(3).Select(l => Value(l, "AvailabilityMessage")));
            Assert.All(lines.Take(3), l => Assert.Equal("0", Value(l, "ErrorNumber")));
            Assert.NotEqual("0", Value(lines[3], "ErrorNumber"));
            // The unknown item's line still comes back, with an error number and text instead of
            // amounts.
            Assert.NotEqual("", Value(lines[3], "ErrorText"));
        }

        [Fact]
        public void SendOrderBooksThePositionsAndLowersTheStock() {
            SendTitle(1501, "9783000015016", "Biologie 5", 10);
            SendTitle(1502, "9783000015023", "Biologie 6", 3);
            // Stock is 10 for 1501 and 3 for 1502; the second line orders 1502 by ISBN and the
            // third names an unknown item.
            var order = Call("SendOrder", "<headerData><IdentificationNumber>77</IdentificationNumber><IdentificationType>KD</IdentificationType>"
                + "<ReferenceNumber>B-15</ReferenceNumber><ModeOfDispatch>POST</ModeOfDispatch><positionData>"
                + "<OrderLine><LineNumber>10</LineNumber><ItemNumber>1501</ItemNumber><RequestedAmount>4</RequestedAmount><PositionText01>Klasse 5a</PositionText01></OrderLine>"
                + "<OrderLine><LineNumber>20</LineNumber><ItemNumber>9783000015023</ItemNumber><RequestedAmount>5</RequestedAmount></OrderLine>"
                + "<OrderLine><LineNumber>30</LineNumber><ItemNumber>1599</ItemNumber><RequestedAmount>1</RequestedAmount></OrderLine>"
                + "</positionData></headerData>");
            Assert.Equal("0", Value(order, "ErrorNumber"));
            Assert.Equal("B-15", Value(order, "ReferenceNumber"));
            Assert.Equal("POST", Value(order, "ModeOfDispatch"));
            Assert.NotEqual("", Value(order, "OrderNumber"));
            var positions = order.Element(__ns + "BlcOrderPos").Elements(__ns + "OrderPositionOutput").ToArray();
            Assert.Equal(new[] { "10", "20", "30" }, positions.Select(p => Value(p, "LineNumber")));
            // Position numbers count 1, 2, 3 in order and do not follow the sent line numbers 10,
            // 20, 30.
            Assert.Equal(new[] { "1", "2", "3" }, positions.Select(p => Value(p, "PositionNumber")));
            // 4 of 10 fits; 5 against a stock of 3 is cut to 3; the unknown item books 0.
            Assert.Equal(new[] { "4", "3", "0" }, positions.Select(p => Value(p, "OrderAmount")));
            Assert.Equal("Klasse 5a", Value(positions[0], "PositionText01"));
            Assert.Equal("Biologie 6", Value(positions[1], "ShortTitle"));
            Assert.NotEqual("0", Value(positions[2], "ErrorNumber"));

            var stock = GetAmount(("1501", 100), ("1502", 1));
            // Booking lowers stock: 10 - 4 leaves 6 for 1501, and 3 - 3 leaves 0 for 1502, so its
            // result is 0.
            Assert.Equal(new[] { "6", "0" }, stock.Select(l => Value(l, "ResultAmount")));

            // An order without positions still gets an order number, which must differ from the
            // first order's.
            var next = Call("SendOrder", "<headerData><IdentificationNumber>77</IdentificationNumber><IdentificationType>KD</IdentificationType></headerData>");
            Assert.NotEqual(Value(order, "OrderNumber"), Value(next, "OrderNumber"));
        }
    }
}
