/*
 * Runs OcspService against a short-lived HttpListener on a free loopback port and checks how it
 * reads the receipt page. Ask serves two responses in order, the plain key first and then the
 * given receipt encoded as Windows-1251, and returns the status the service derives from them. The
 * two facts cover a receipt that reports a revoked certificate and a receipt that lacks its dashed
 * separator line.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using DALDATIX.Crypto.Enums;
using DALDATIX.Crypto.Exceptions;
using DALDATIX.Crypto.TumarCrypto.Services;
using Xunit;

// OcspService (the one 023 builds for VistaCryptoService) against a local OCSP form on 127.0.0.1:
// first answer is the key, second the receipt in Windows-1251.
public class OcspServiceTests
{
    static OcspStatus Ask(string receipt)
    {
        // Binding to port 0 lets the system pick a free port. The listener is stopped at once so
        // that HttpListener can take that port for its prefix.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var url = "http://127.0.0.1:" + port + "/ocsp/";
        using (var http = new HttpListener())
        {
            http.Prefixes.Add(url);
            http.Start();
            var server = Task.Run(() =>
            {
                foreach (var answer in new[] { Encoding.ASCII.GetBytes("KEY"), Encoding.GetEncoding(1251).GetBytes(receipt) })
                {
                    var context = http.GetContext();
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                }
            });
            // The local server ignores what is asked, so the status rests only on the two answers
            // it serves, whatever certificate bytes are passed.
            var status = new OcspService(url).GetCertifiacteStatus(new byte[] { 1, 2, 3 });
            // Waits until both answers have been served, so a failure inside the server task
            // surfaces here before the listener is disposed.
            server.Wait();
            return status;
        }
    }

    [Fact]
    public void RevokedReceiptGivesRevoked()
    {
        // The receipt has the dashed separator line and a certificate status of 1, and the service
        // must read it as Revoked.
        Assert.Equal(OcspStatus.Revoked, Ask("<ul><li>Квитанция OCSP</li><li>------------------------------------.</li>" +
            "<li>Сертификат: CN=Тест</li><li>Статус сертификата: 1 (отозван)</li></ul>"));
    }

    [Fact]
    public void ReceiptWithoutSeparatorThrows()
    {
        // Without the dashed separator line, the service must throw OcspServiceException rather
        // than return a status.
        Assert.Throws<OcspServiceException>(() => Ask("<ul><li>Ошибка сервера</li></ul>"));
    }
}
