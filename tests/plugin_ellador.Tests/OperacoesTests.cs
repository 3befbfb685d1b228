using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using nfsecomum;
using nfsetipos;
using Xunit;

// The plug-in's operations as the host calls them, against the provider stand-in started on a free port.
public class OperacoesTests : IDisposable
{
    /// <summary>
    /// Walks five directories up from the build output folder to the repository root, where both
    /// the stubs and the exemplos folders are resolved from.
    /// </summary>
    static readonly string Raiz = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
    readonly IPluginSolucao plugin = new plugins.plugin_ellador();
    readonly X509Certificate2 certificado;
    readonly HttpListener ellador;
    readonly string url;

    public OperacoesTests()
    {
        // The path is rewritten with backslashes and the certificate password is appended after a
        // semicolon, the single-string form carregarCertificado is given here.
        certificado = plugin.carregarCertificado(Path.Combine(Raiz, "stubs/certificado/empresa_exemplo.pfx").Replace('/', '\\') + ";1234");
        ellador = Inicia(0, out url);
    }

    public void Dispose() { ellador.Close(); }

    /// <summary>
    /// Gets a free port by binding a loopback TcpListener to port 0, reading the port the system
    /// assigned and releasing it, then starts the given provider, or a new Ellador with the
    /// requested delay, on that port; url receives the matching loopback address with a trailing
    /// slash.
    /// </summary>
    internal static HttpListener Inicia(int atraso, out string url, ellador.Ellador provedor = null)
    {
        TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
        livre.Start();
        int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
        livre.Stop();
        url = "http://127.0.0.1:" + porta + "/";
        return (provedor ?? new ellador.Ellador(atraso)).Inicia(porta);
    }

    // The stand-in, but its lot status query answers with a Fault.
    class SemSituacao : ellador.Ellador
    {
        public SemSituacao() : base(0) { }

        public override string Responde(string texto)
        {
            return texto.Contains("<ConsultarSituacaoLoteRps>") ? "<Fault><Code>Receiver</Code><Reason>Serviço indisponível</Reason><Detail>Tente mais tarde</Detail></Fault>" : base.Responde(texto);
        }
    }

    /// <summary>
    /// Deserializes a file from the exemplos folder with XmlSerializer, so T must match that file's
    /// root element.
    /// </summary>
    internal static T Exemplo<T>(string arquivo)
    {
        using (var leitor = new StreamReader(Path.Combine(Raiz, "exemplos", arquivo)))
            return (T)new XmlSerializer(typeof(T)).Deserialize(leitor);
    }

    /// <summary>
    /// Both the lot query and the synchronous sending are checked through this one type, since the
    /// tests expect the plug-in to return the same standard lot-query shape for both.
    /// </summary>
    static ConsultarLoteRpsResposta Padrao(string resposta)
    {
        return (ConsultarLoteRpsResposta)new XmlSerializer(typeof(ConsultarLoteRpsResposta)).Deserialize(new StringReader(resposta));
    }

    /// <summary>
    /// Like the helpers below, it starts resposta as null for the plug-in to fill through ref and
    /// targets the test's own listener unless another destino is given.
    /// </summary>
    string EnviaLote(string arquivo = "EnviarLoteRps.xml", string destino = null)
    {
        string resposta = null;
        plugin.BeltaroEnviarLoteRps(Exemplo<BeltaroEnviarLoteRpsEnvio>(arquivo), destino ?? url, certificado, ref resposta);
        return resposta;
    }

    string ConsultaLote(string destino = null)
    {
        string resposta = null;
        plugin.BeltaroConsultarLoteRps(Exemplo<BeltaroConsultarLoteRpsEnvio>("ConsultarLoteRps.xml"), destino ?? url, certificado, ref resposta);
        return resposta;
    }

    string Cancela()
    {
        string resposta = null;
        plugin.BeltaroCancelarNfse(Exemplo<BeltaroCancelarNfseEnvio>("CancelarNfse.xml"), url, certificado, ref resposta);
        return resposta;
    }

    string Sincrono(BeltaroEnviarLoteRpsEnvio envio, int tentativas, string destino = null)
    {
        string resposta = null;
        // tentativas is passed straight through; a count of 0 is expected to yield an E99 message.
        plugin.BeltaroEnviarLoteRpsSincrono(envio, destino ?? url, certificado, tentativas, 0, ref resposta);
        return resposta;
    }

    [Fact]
    public void EnviarLoteRpsDevolveOProtocolo()
    {
        Assert.Matches("^<EnviarLoteRpsResposta><NumeroLote>1</NumeroLote><DataRecebimento>[0-9T:-]+</DataRecebimento><Protocolo>1</Protocolo></EnviarLoteRpsResposta>$", EnviaLote());
    }

    [Fact]
    public void ConsultarLoteRpsDevolveAsNotasNoPadrao()
    {
        // The lot must be sent first so the query in the example, protocol 1, finds it processed
        // with status 4 and two notes.
        EnviaLote();
        ConsultarLoteRpsResposta r = Padrao(ConsultaLote());
        Assert.Equal(4, r.Situacao);
        tcCompNfse[] notas = ((ConsultarLoteRpsRespostaListaNfse)r.Item).CompNfse;
        Assert.Equal(new[] { "1", "2" }, Array.ConvertAll(notas, n => n.Nfse.InfNfse.Numero));
        tcInfDeclaracaoPrestacaoServico rps = notas[0].Nfse.InfNfse.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico;
        Assert.Equal("Serviço de manutenção de máquinas e equipamentos", rps.Servico.Discriminacao);
        Assert.Equal("1", rps.Rps.IdentificacaoRps.Numero);
        Assert.Equal(5005004, notas[0].Nfse.InfNfse.OrgaoGerador.CodigoMunicipio);
        Assert.Equal(948.50m, notas[0].Nfse.InfNfse.ValoresNfse.ValorLiquidoNfse);
        Assert.Equal(ItemChoiceType.Cpf, notas[1].Nfse.InfNfse.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.Tomador.IdentificacaoTomador.CpfCnpj.ItemElementName);
    }

    [Fact]
    public void EnviarLoteRpsSincronoDevolveAsNotasDoLote()
    {
        ConsultarLoteRpsResposta r = Padrao(Sincrono(Exemplo<BeltaroEnviarLoteRpsEnvio>("EnviarLoteRpsSincrono.xml"), 3));
        Assert.Equal(4, r.Situacao);
        tcCompNfse nota = Assert.Single(((ConsultarLoteRpsRespostaListaNfse)r.Item).CompNfse);
        Assert.Equal("3", nota.Nfse.InfNfse.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Numero);

        // When the status query fails, the lot query still gives the notes.
        string semSituacao;
        // Even with the status query answering a Fault, two attempts are enough for the
        // synchronous call to return the processed lot.
        using (Inicia(0, out semSituacao, new SemSituacao()))
            Assert.Equal(4, Padrao(Sincrono(Exemplo<BeltaroEnviarLoteRpsEnvio>("EnviarLoteRpsSincrono.xml"), 2, semSituacao)).Situacao);
    }

    [Fact]
    public void CancelarNfseDevolveACancelamentoPadrao()
    {
        EnviaLote();
        Assert.Matches("^<CancelarNfseResposta><RetCancelamento><NfseCancelamento><Confirmacao><Pedido><InfPedidoCancelamento><IdentificacaoNfse><Numero>1</Numero>"
            + "<CpfCnpj><Cpf/><Cnpj>11222333000181</Cnpj></CpfCnpj><InscricaoMunicipal>12345</InscricaoMunicipal><CodigoMunicipio>5005004</CodigoMunicipio></IdentificacaoNfse>"
            + "<CodigoCancelamento>2</CodigoCancelamento></InfPedidoCancelamento></Pedido><DataHora>[0-9T:-]+</DataHora></Confirmacao>", Cancela());
    }

    [Fact]
    public void ConsultarNfseDevolveANotaOuUmaMensagem()
    {
        EnviaLote();
        string resposta = null;
        plugin.BeltaroConsultarNfse(Exemplo<BeltaroConsultarNfseEnvio>("ConsultarNfse.xml"), url, certificado, ref resposta);
        // The same resposta variable is reused; the second call overwrites it with the not-found
        // answer.
        Assert.StartsWith("<ConsultarNfseResposta><ListaNfse><CompNfse><Nfse><InfNfse id=\"nfse1\"><Numero>1</Numero>", resposta);
        plugin.BeltaroConsultarNfse(Exemplo<BeltaroConsultarNfseEnvio>("ConsultarNfseInexistente.xml"), url, certificado, ref resposta);
        Assert.StartsWith("<ConsultarNfseResposta><ListaMensagemRetorno><MensagemRetorno><Codigo>E07</Codigo>", resposta);
    }

    [Fact]
    public void ConsultarNfseRpsDevolveANotaDoRps()
    {
        EnviaLote();
        string resposta = null;
        plugin.BeltaroConsultarNfseRps(Exemplo<BeltaroConsultarNfseRpsEnvio>("ConsultarNfseRps.xml"), url, certificado, ref resposta);
        Assert.StartsWith("<ConsultarNfseRpsResposta><CompNfse><Nfse><InfNfse id=\"nfse1\"><Numero>1</Numero>", resposta);
        Assert.Contains("<IdentificacaoRps><Numero>1</Numero><Serie>A</Serie><Tipo>1</Tipo></IdentificacaoRps>", resposta);
    }

    [Fact]
    public void SincronoSemTentativasDevolveE99()
    {
        Assert.Contains("<Codigo>E99</Codigo>", Sincrono(Exemplo<BeltaroEnviarLoteRpsEnvio>("EnviarLoteRpsSincrono.xml"), 0));
    }

    [Fact]
    public void SincronoRecusadoDevolveARespostaDoEnvioRenomeada()
    {
        BeltaroEnviarLoteRpsEnvio envio = Exemplo<BeltaroEnviarLoteRpsEnvio>("EnviarLoteRpsSincrono.xml");
        envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item = "00000000000000";
        Assert.StartsWith("<EnviarLoteRpsSincronoResposta><ListaMensagemRetorno><MensagemRetorno><Codigo>E03</Codigo>", Sincrono(envio, 3));
    }

    [Fact]
    public void LoteAindaNaoProcessadoDaSituacao2()
    {
        string lento;
        using (Inicia(60, out lento))
        {
            EnviaLote(destino: lento);
            string resposta = ConsultaLote(lento);
            Assert.Equal(2, Padrao(resposta).Situacao);
            Assert.Contains("<Codigo>S50</Codigo>", resposta);
        }
    }

    [Fact]
    public void LoteComErroDaSituacao3ComAsMensagens()
    {
        // Sending the same example twice gives a second lot with protocol 2, which the query below
        // finds in status 3 with two E05 messages.
        EnviaLote();
        EnviaLote();
        BeltaroConsultarLoteRpsEnvio consulta = Exemplo<BeltaroConsultarLoteRpsEnvio>("ConsultarLoteRps.xml");
        consulta.ConsultarLoteRpsEnvio.Protocolo = "2";
        string resposta = null;
        plugin.BeltaroConsultarLoteRps(consulta, url, certificado, ref resposta);
        ConsultarLoteRpsResposta r = Padrao(resposta);
        Assert.Equal(3, r.Situacao);
        Assert.Equal(new[] { "E05", "E05" }, Array.ConvertAll(((ListaMensagemRetorno)r.Item).MensagemRetorno, m => m.Codigo));
    }

    [Fact]
    public void CancelamentoRecusadoVoltaComoVeio()
    {
        EnviaLote();
        // The first cancellation succeeds; the second is refused with E08, and the plug-in returns
        // that refusal as the provider sent it.
        Cancela();
        Assert.StartsWith("<CancelarNfseResposta><ListaMensagemRetorno><MensagemRetorno><Codigo>E08</Codigo><Mensagem>NFS-e já cancelada</Mensagem>", Cancela());
    }

    [Fact]
    public void FaultViraListaDeMensagens()
    {
        Assert.Equal("<DesconhecidaResposta><ListaMensagemRetorno><MensagemRetorno><Codigo>Sender</Codigo><Mensagem>Operação desconhecida</Mensagem>"
                     + "<Correcao>Desconhecida</Correcao></MensagemRetorno></ListaMensagemRetorno></DesconhecidaResposta>",
                     new plugins.plugin_ellador().TransmiteHttps("<Pedido/>", url, certificado, "Desconhecida", "DesconhecidaResposta"));
    }
}
