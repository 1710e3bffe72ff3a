using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
using SMSSend;
using Xunit;

public class OtnMobileClientTests
{
    static readonly XNamespace Operation = "oracle.otn.ws.mobile.OTNMobileWrapper";

    // A stand-in OTN gateway on 127.0.0.1, reached as the HTTP proxy: it keeps each request it gets
    // and answers it with the SOAP response, or HTTP 500 for the user "refused".
    sealed class Gateway
    {
        readonly TcpListener listener = new(IPAddress.Loopback, 0);
        public readonly List<(string RequestLine, XElement Body)> Requests = [];

        public Gateway()
        {
            listener.Start();
            _ = Task.Run(ServeAsync);
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        async Task ServeAsync()
        {
            while (true)
            {
                using TcpClient client = await listener.AcceptTcpClientAsync();
                using NetworkStream stream = client.GetStream();
                using StreamReader reader = new(stream, Encoding.UTF8);
                string requestLine = (await reader.ReadLineAsync())!;
                int length = 0;
                for (string? header; !string.IsNullOrEmpty(header = await reader.ReadLineAsync());)
                {
                    if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                        length = int.Parse(header[15..].Trim());
                }
                char[] body = new char[length];
                for (int read = 0; read < length;)
                    read += await reader.ReadAsync(body, read, length - read);
                XElement call = XDocument.Parse(new string(body)).Root!.Elements().First().Elements().First();
                Requests.Add((requestLine, call));

                string status = "200 OK";
                string result = call.Name.LocalName == "sendTextMsg"
                    ? "<sendTextMsgReturn><item>4711</item><item>4712</item></sendTextMsgReturn>"
                    : "<getStatusByMsgIDReturn>delivered " + call.Element("messageID")!.Value + "</getStatusByMsgIDReturn>";
                if (call.Element("otnUsername")!.Value == "refused")
                    (status, result) = ("500 Internal Server Error", "");
                byte[] response = Encoding.UTF8.GetBytes(
                    "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + "<ns1:" + call.Name.LocalName + "Response xmlns:ns1=\"" + Operation.NamespaceName + "\">" + result
                    + "</ns1:" + call.Name.LocalName + "Response></soap:Body></soap:Envelope>");
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: "
                    + response.Length + "\r\nConnection: close\r\n\r\n");
                await stream.WriteAsync(head);
                await stream.WriteAsync(response);
            }
        }
    }

    [Fact]
    public async Task SendsTextAndGetsStatusThroughTheGateway()
    {
        Gateway gateway = new();
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + gateway.Port);
        Environment.SetEnvironmentVariable("no_proxy", null);
        Environment.SetEnvironmentVariable("NO_PROXY", null);

        string[] ids = await OtnMobileClient.SendTextMsgAsync("user1", "secret", ["SMS Send"], ["SMS:31-6-12345678"], "Hello");

        Assert.Equal(["4711", "4712"], ids);
        (string requestLine, XElement send) = gateway.Requests[0];
        Assert.Equal("POST http://otn.oracle.com/ws/oracle.otn.ws.mobile.OTNMobileWrapper HTTP/1.1", requestLine);
        Assert.Equal(Operation + "sendTextMsg", send.Name);
        Assert.Equal("user1", send.Element("otnUsername")!.Value);
        Assert.Equal("secret", send.Element("otnPassword")!.Value);
        Assert.Equal(["SMS Send"], send.Element("senders")!.Elements("item").Select(e => e.Value));
        Assert.Equal(["SMS:31-6-12345678"], send.Element("recipients")!.Elements("item").Select(e => e.Value));
        Assert.Equal("Hello", send.Element("messageBody")!.Value);

        Assert.Equal("delivered 4711", await OtnMobileClient.GetStatusByMsgIdAsync("user1", "secret", "4711"));
        Assert.Equal(Operation + "getStatusByMsgID", gateway.Requests[1].Body.Name);

        await Assert.ThrowsAsync<HttpRequestException>(() => OtnMobileClient.SendTextMsgAsync("refused", "x", ["SMS Send"], ["SMS:1"], "Hi"));
    }
}
