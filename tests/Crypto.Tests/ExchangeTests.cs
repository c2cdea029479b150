using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using ConfigurationHandler;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.ProxyTransport;
using DALDATIX.ProxyTransport.Base;
using DALDATIX.ProxyTransport.Configuration;
using DALDATIX.ProxyTransport.Enums;
using DALDATIX.ProxyTransport.Events;
using DALDATIX.ProxyTransport.Helper;
using DALDATIX.ProxyTransport.Interfaces;
using FtpFastiWrapper;
using FtpFastiWrapper.Enums;
using FtpFastiWrapper.Vista.ClientConfig;
using Xunit;

// Sending and receiving through 023's transports as the programs build them (TransportBuilder), signing through the
// CryptoAPI provider (TransportType "5") and pcftp7 (TransportType "1"): the native stand-ins beside the tests, key
// containers and the exchange server in a folder of this run.
public class ExchangeTests
{
    static readonly string Root = Path.Combine(Path.GetTempPath(), "Crypto.Tests." + Guid.NewGuid().ToString("N"));

    static ExchangeTests()
    {
        Directory.CreateDirectory(Path.Combine(Root, "DALDATIX", "Crypto.Tests"));
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Root);
        Environment.SetEnvironmentVariable("CSP_CONTAINERS_DIR", Path.Combine(Root, "containers"));
        Environment.SetEnvironmentVariable("FASTI_SERVER_DIR", Path.Combine(Root, "fasti"));
        Directory.CreateDirectory(Path.Combine(Root, "containers", "client"));
        Directory.CreateDirectory(Path.Combine(Root, "containers", "center"));
        CustomSettings.Initialize("DALDATIX", "Crypto.Tests");
        Assert.True(CustomSettings.Default.IsInitialize);
        CustomSettings.Default.CryptoProviderName = "Tumar CSP";
    }

    static XmlDocument Document()
    {
        var document = new XmlDocument();
        document.LoadXml("<Root><MessageInformation><MessageNumber>1</MessageNumber></MessageInformation><A>текст</A></Root>");
        return document;
    }

    static ISDFOTransport FileSystem(string name, string inPath, string outPath, string profile)
    {
        Directory.CreateDirectory(inPath);
        Directory.CreateDirectory(outPath);
        var transport = TransportBuilder.GetFileSystemTransport(new FileTransportConfig
            { InPath = inPath, OutPath = outPath, ProfileName = profile, CurrentName = name });
        transport.NecessaryTypes = new List<MessageType>();
        transport.Init();
        Assert.True(transport.IsInit);
        return transport;
    }

    // "5": the file lands in OutPath\<receiver>\, signed, with this workplace as its sender whatever the message said;
    // the receiving side takes the sender from the file and itself as the receiver, and checks no signature (-1).
    [Fact]
    public void FileSystemSendNamesSenderAndReceiver()
    {
        string folder = Path.Combine(Root, "files");
        var client = FileSystem("ТОО Клиент", Path.Combine(folder, "in"), Path.Combine(folder, "out"), "client");
        client.Send(new TransportMessage { Message = Document(), Sender = "другой", Receiver = "GARRONO", FileName = "doc.1.xml",
            MessageType = MessageType.Document }, false);

        string file = Path.Combine(folder, "out", "GARRONO", "doc.1.xml");
        var sent = new XmlDocument();
        sent.Load(file);
        Assert.Equal("ТОО Клиент", sent.SelectSingleNode("/ExportData/SignedData/Sender").InnerText);
        Assert.Equal("GARRONO", sent.SelectSingleNode("/ExportData/SignedData/Receiver").InnerText);
        Assert.NotEmpty(sent.SelectSingleNode("/ExportData/SignedData/Signature").InnerText);

        var center = FileSystem("GARRONO", Path.Combine(folder, "out", "GARRONO"), Path.Combine(folder, "center"), "center");
        TransportMessage received = null;
        center.ReceiveMessage += (s, e) => { received = e.Message; e.IsReceiveSuccessfully = true; };
        center.CheckIncoming(true);
        Assert.Equal("ТОО Клиент", received.Sender);
        Assert.Equal("GARRONO", received.Receiver);
        Assert.Equal((SignatureValidateStatus)(-1), received.IsEdsValid);
        Assert.False(File.Exists(file));
    }

    // A transport whose send fails with an I/O error: its out folder does not exist.
    class MissingFolderTransport : BaseDALDATIXTransport
    {
        public MissingFolderTransport() : base(TransportBuilder.CreateDocumentConverter(
            TransportBuilder.GetVistaCryptoService(new FileTransportConfig { ProfileName = "client" }))) { }
        protected override void SendData(TransportInternalMessage message, bool isboosterlogic) =>
            File.WriteAllBytes(Path.Combine(Root, "missing", message.FileName), message.Message);
        protected override bool ReceiveData(out int coderesult, out int[] count) { coderesult = 0; count = new int[2]; return false; }
        protected override void ReceiveSuccessfully(TransportInternalMessage transportMessage) { }
        public override void Init() { }
        public override void Disconect() { }
        public override bool IsConnect() => true;
        public override bool Connect(ConnectionType connectionType) => true;
        public override bool IsInit => true;
        public override void CloseInformationWindows(int seconds) { }
        public override System.Windows.Forms.Form InvokerForm { set { } }
        public override TransportType TransportType => TransportType.FileSystem;
    }

    // A send that fails otherwise than with DocumentSendException is reported: DocumentIsNotSent, and the error to the caller.
    [Fact]
    public void FailedSendIsReportedAsNotSent()
    {
        var transport = new MissingFolderTransport();
        DocumentIsNotSentEventArgs notSent = null;
        transport.DocumentIsNotSent += (s, e) => notSent = e;
        Assert.Throws<DirectoryNotFoundException>(() => transport.Send(new TransportMessage { Message = Document(), Receiver = "GARRONO",
            FileName = "doc.2.xml", MessageType = MessageType.Document }, false));
        Assert.Equal("doc.2.xml", notSent.Message.FileName);
    }

    // The CryptoAPI signature of the "5" / "2" converter: the envelope's document checks Valid, a changed one reads
    // EdsIncorrect.
    [Fact]
    public void ConverterSignatureStatus()
    {
        var converter = TransportBuilder.CreateDocumentConverter(
            TransportBuilder.GetVistaCryptoService(new FileTransportConfig { ProfileName = "client" }));
        var envelope = converter.DocumentToConvert(Document(), "ТОО Клиент", "GARRONO", true, TransportType.FileSystem);
        Assert.Equal(SignatureValidateStatus.Valid, converter.Verify(envelope));

        envelope.SelectSingleNode("/ExportData/SignedData/Data/Root/A").InnerText = "подмена";
        Assert.Equal(SignatureValidateStatus.EdsIncorrect, converter.Verify(envelope));
    }

    // An original carrying its own declaration (here "UTF-8") is signed over the declaration that the check rebuilds.
    [Fact]
    public void DocumentWithItsOwnDeclarationChecksValid()
    {
        var converter = TransportBuilder.CreateDocumentConverter(
            TransportBuilder.GetVistaCryptoService(new FileTransportConfig { ProfileName = "client" }));
        var document = new XmlDocument();
        document.LoadXml("<?xml version=\"1.0\" encoding=\"UTF-8\"?><Root><A>текст</A></Root>");
        Assert.Equal(SignatureValidateStatus.Valid,
            converter.Verify(converter.DocumentToConvert(document, "ТОО Клиент", "GARRONO", true, TransportType.FileSystem)));
    }

    // A document of the version and basis that DocumentUtils names is checked by the OCSP server once one is set (a
    // "revoked" receipt reads OcspRevoked); with no server set its signature reads Valid.
    [Fact]
    public void SuspiciousDocumentIsCheckedByOcsp()
    {
        var document = new XmlDocument();
        document.LoadXml("<Root><MessageInformation><SubmissionsBasises>2</SubmissionsBasises></MessageInformation>" +
                         "<Version>E5505800-A19B-47ed-AF5F-9A8BAF169E52</Version></Root>");
        var converter = TransportBuilder.CreateDocumentConverter(
            TransportBuilder.GetVistaCryptoService(new FileTransportConfig { ProfileName = "client" }));
        var envelope = converter.DocumentToConvert(document, "ТОО Клиент", "GARRONO", true, TransportType.FileSystem);
        Assert.Equal(SignatureValidateStatus.Valid, converter.Verify(envelope));

        var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        probe.Start();
        string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port + "/ocsp/";
        probe.Stop();
        using (var http = new System.Net.HttpListener())
        {
            http.Prefixes.Add(url);
            http.Start();
            Task.Run(() =>
            {
                foreach (var answer in new[] { "KEY", "<ul><li>Квитанция OCSP</li><li>------------------------------------.</li>" +
                                                      "<li>Сертификат: CN=Тест</li><li>Статус сертификата: 1 (отозван)</li></ul>" })
                {
                    var context = http.GetContext();
                    var bytes = Encoding.GetEncoding(1251).GetBytes(answer);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            });
            var checker = TransportBuilder.CreateDocumentConverter(TransportBuilder.GetVistaCryptoService(
                new FileTransportConfig { ProfileName = "client", OcspConfig = new OcspConfig { Server = url } }));
            Assert.Equal(SignatureValidateStatus.OcspRevoked, checker.Verify(envelope));
        }
    }

    // A CRL (CrlPath, CryptoCrlPathValue) that lists the signer's certificate (its issuer and serial): signing refuses,
    // and a document the signer signed before reads CrlRevoked.
    [Fact]
    public void CrlListingSignerRevokes()
    {
        Directory.CreateDirectory(Path.Combine(Root, "containers", "revoked"));
        var signed = TransportBuilder.CreateDocumentConverter(TransportBuilder.GetVistaCryptoService(new FileTransportConfig
            { ProfileName = "revoked" })).DocumentToConvert(Document(), "ТОО Клиент", "GARRONO", true, TransportType.FileSystem);
        var cert = new X509Certificate2(Path.Combine(Root, "containers", "revoked", "cert.cer"));
        byte[] serial = cert.GetSerialNumber().Reverse().ToArray(), time = Der(0x17, Encoding.ASCII.GetBytes("260101000000Z")),
            sha1Rsa = Der(0x30, Der(0x06, new byte[] { 0x2a, 0x86, 0x48, 0x86, 0xf7, 0x0d, 0x01, 0x01, 0x05 }), Der(0x05));
        string crl = Path.Combine(Root, "revoked.crl");
        File.WriteAllText(crl, Convert.ToBase64String(Der(0x30, Der(0x30, sha1Rsa, cert.IssuerName.RawData, time,
            Der(0x30, Der(0x30, Der(0x02, serial), time))), sha1Rsa, Der(0x03, new byte[] { 0 }))));

        var converter = TransportBuilder.CreateDocumentConverter(TransportBuilder.GetVistaCryptoService(new FileTransportConfig
            { ProfileName = "revoked", CrlPath = crl }));
        Assert.Equal(SignatureValidateStatus.CrlRevoked, converter.Verify(signed));
        Assert.StartsWith("Сертификат не действителен!", Assert.ThrowsAny<Exception>(() =>
            converter.DocumentToConvert(Document(), "ТОО Клиент", "GARRONO", true, TransportType.FileSystem)).Message);
    }

    // DER: the tag, the length (short or one-byte long form) and the parts.
    static byte[] Der(byte tag, params byte[][] parts)
    {
        byte[] body = parts.SelectMany(p => p).ToArray();
        return new[] { tag }.Concat(body.Length < 128 ? new[] { (byte)body.Length } : new byte[] { 0x81, (byte)body.Length })
            .Concat(body).ToArray();
    }

    // "2": a VistaClient still lists its working folder through the Fasti2 library after a later client is disposed.
    [Fact]
    public void VistaClientWorksAfterALaterOneIsDisposed()
    {
        string dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libfasti2.so"), folder = Path.Combine(Root, "vista");
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "doc.1.xml"), "<Root/>");
        var first = new VistaClient(dll, new FileSystemConfig { LocalPath = folder }, new Fasti2ClientConfig());
        new VistaClient(dll, new FileSystemConfig { LocalPath = folder }, new Fasti2ClientConfig()).Dispose();

        first.ConnectToFileSystem();
        Assert.Contains(first.GetFilesFromFileSystem(), f => f.Name == "doc.1.xml");
    }

    // "1": the pcftp7 user "self" on this machine's exchange server, taking the one type.
    static ISDFOTransport SelfFasti(MessageType type)
    {
        string keys = Path.Combine(Root, "keys", "self");
        Directory.CreateDirectory(keys);
        var transport = TransportBuilder.GetFastiTransport(new FastiTransportConfig
        {
            FastiDllPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libpcftp7.so"), KeyPath = keys,
            TempPath = Root, Server = "127.0.0.1", Port = "3021"
        });
        transport.NecessaryTypes = new List<MessageType> { type };
        transport.Init();
        return transport;
    }

    // "1": AdminARM's FASTI transport takes an update notice, whose type the file name gives.
    [Fact]
    public void FastiReceivesNewUpdateModules()
    {
        var transport = SelfFasti(MessageType.NewUpdateModules);
        transport.Send(new TransportMessage { Message = Document(), Receiver = "self", FileName = "NewUpdateModules.1.xml",
            MessageType = MessageType.NewUpdateModules }, false);

        TransportMessage received = null;
        transport.ReceiveMessage += (s, e) => { received = e.Message; e.IsReceiveSuccessfully = true; };
        transport.CheckIncoming(true);
        Assert.Equal(MessageType.NewUpdateModules, received.MessageType);
    }

    // "1": what a user sends itself comes back with its sender; FTP_CheckElMass maps to Valid for the signed document
    // and to EdsIncorrect (code 38) for one changed on the server.
    [Fact]
    public void FastiReceiveMapsSignatureCheck()
    {
        var transport = SelfFasti(MessageType.Document);
        Assert.True(transport.IsInit);
        foreach (var name in new[] { "doc.1.xml", "doc.2.xml" })
            transport.Send(new TransportMessage { Message = Document(), Receiver = "self", FileName = name,
                MessageType = MessageType.Document }, false);
        string changed = Path.Combine(Root, "fasti", "self", "self", "doc.2.xml");
        File.WriteAllText(changed, File.ReadAllText(changed).Replace("текст", "подмена"));

        var received = new Dictionary<string, TransportMessage>();
        transport.ReceiveMessage += (s, e) => { received[e.Message.FileName] = e.Message; e.IsReceiveSuccessfully = true; };
        transport.CheckIncoming(true);
        Assert.Equal(SignatureValidateStatus.Valid, received["doc.1.xml"].IsEdsValid);
        Assert.Equal(SignatureValidateStatus.EdsIncorrect, received["doc.2.xml"].IsEdsValid);
        Assert.Equal("self", received["doc.1.xml"].Sender);
        Assert.Equal("self", received["doc.1.xml"].Receiver);
        Assert.False(File.Exists(changed));
    }
}
