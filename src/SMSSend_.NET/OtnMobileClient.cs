/*
 * Calls the OTN mobile SMS web service by building SOAP envelopes by hand with LINQ to XML and
 * posting them over HTTP. Each public operation builds its operation element in the operation
 * namespace, with unqualified child elements for credentials and arguments. InvokeAsync wraps that
 * element in an Envelope and Body, posts it, and returns the raw response text. The result is then
 * found by local name alone, so the response's namespaces and prefixes do not matter.
 */
using System.Net.Http;
using System.Text;
using System.Xml.Linq;

namespace SMSSend;

/// <summary>
/// Minimal client for Oracle's OTN mobile SMS gateway — <c>http://otn.oracle.com/ws/oracle.otn.ws.mobile.OTNMobileWrapper</c>.
/// Builds the SOAP envelope by hand instead of using a generated proxy class.
/// </summary>
internal static class OtnMobileClient
{
    private const string ServiceUrl = "http://otn.oracle.com/ws/oracle.otn.ws.mobile.OTNMobileWrapper";
    private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    /// <summary>
    /// The operation element is placed in this namespace and InvokeAsync declares it with the NS1
    /// prefix.
    /// </summary>
    private static readonly XNamespace OperationNamespace = "oracle.otn.ws.mobile.OTNMobileWrapper";

    /// <summary>Sends a text message; returns the message ids assigned by the gateway.</summary>
    public static async Task<string[]> SendTextMsgAsync(string username, string password,
        string[] senders, string[] recipients, string messageBody)
    {
        // Senders and recipients are sent as containers of item elements, e.g. recipients
        // ["SMS:0612"] becomes a recipients element with one item child.
        XElement parameters = new(OperationNamespace + "sendTextMsg",
            new XElement("otnUsername", username),
            new XElement("otnPassword", password),
            ToArrayOfStringElement("senders", senders),
            ToArrayOfStringElement("recipients", recipients),
            new XElement("messageBody", messageBody));
        string responseXml = await InvokeAsync(parameters);
        // The ids are the text values of the child elements under sendTextMsgReturn.
        return ParseStringArrayResult(responseXml, "sendTextMsgReturn");
    }

    /// <summary>Gets the status string for a previously sent message id.</summary>
    public static async Task<string> GetStatusByMsgIdAsync(string username, string password, string messageId)
    {
        XElement parameters = new(OperationNamespace + "getStatusByMsgID",
            new XElement("otnUsername", username),
            new XElement("otnPassword", password),
            new XElement("messageID", messageId));
        string responseXml = await InvokeAsync(parameters);
        return ParseStringResult(responseXml, "getStatusByMsgIDReturn");
    }

    /// <summary>
    /// Adding the NS1 declaration makes the operation element serialize with that prefix, while its
    /// children created without a namespace stay unqualified.
    /// </summary>
    private static async Task<string> InvokeAsync(XElement parameters)
    {
        // Declare the operation namespace with the NS1 prefix and wrap the call in a SOAP envelope.
        parameters.Add(new XAttribute(XNamespace.Xmlns + "NS1", OperationNamespace.NamespaceName));
        XElement envelope = new(Soap + "Envelope",
            new XAttribute(XNamespace.Xmlns + "soap", Soap.NamespaceName),
            new XElement(Soap + "Body", parameters));

        using HttpClient httpClient = new();
        // The body is sent as UTF-8 text/xml; XDocument.ToString leaves out the XML declaration.
        using var content = new StringContent(new XDocument(envelope).ToString(), Encoding.UTF8, "text/xml");
        // The SOAPAction header is sent with an empty quoted value.
        content.Headers.Add("SOAPAction", "\"\"");
        using HttpResponseMessage response = await httpClient.PostAsync(ServiceUrl, content);
        // A non-success HTTP status throws here, and the caller's catch block reports it to the
        // user.
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadAsStringAsync();
    }

    /// <summary>
    /// An empty array gives an empty container element.
    /// </summary>
    private static XElement ToArrayOfStringElement(string name, string[] values)
    {
        XElement container = new(name);
        foreach (string value in values)
            container.Add(new XElement("item", value));
        return container;
    }

    /// <summary>
    /// Takes the first descendant with a matching local name, ignoring its namespace; if none
    /// exists the result is an empty array, not null.
    /// </summary>
    private static string[] ParseStringArrayResult(string xml, string elementName)
    {
        XElement? result = XDocument.Parse(xml)
            .Descendants()
            .FirstOrDefault(e => e.Name.LocalName == elementName);
        return result?.Elements()
            .Select(e => e.Value)
            .ToArray() ?? [];
    }

    /// <summary>
    /// Returns the element's full text, or an empty string when the element is missing; malformed
    /// XML makes XDocument.Parse throw.
    /// </summary>
    private static string ParseStringResult(string xml, string elementName)
    {
        XElement? result = XDocument.Parse(xml)
            .Descendants()
            .FirstOrDefault(e => e.Name.LocalName == elementName);
        return result?.Value ?? string.Empty;
    }
}
