/*
 * Exercises the FunGenericas helpers and the plug-in's certificate loading and URLs. The working
 * folder is set to the test output folder, so the settings and certificate files placed there are
 * found by relative path.
 */
using System;
using System.IO;
using System.Xml;
using Funcoes;
using Xunit;

// The company settings file, the helper calls and the certificate loading.
public class FuncoesTests
{
    static readonly string Pasta = AppDomain.CurrentDomain.BaseDirectory;

    /// <summary>
    /// Relative paths, such as the log file's, then resolve in the output folder. xUnit runs this
    /// constructor before each test.
    /// </summary>
    public FuncoesTests() { Directory.SetCurrentDirectory(Pasta); }

    [Fact]
    public void ConfiguracoesDaEmpresaVemDoIntegradorNfse()
    {
        // Only the first company has this setting on. Another company and a CNPJ missing from the
        // settings both give false. A missing tag or missing company gives an empty string, not
        // null.
        Assert.True(FunGenericas.CarregaParamNumeroNotaPrefeitura("11222333000181"));
        Assert.False(FunGenericas.CarregaParamNumeroNotaPrefeitura("99888777000166"));
        Assert.False(FunGenericas.CarregaParamNumeroNotaPrefeitura("00000000000000"));
        Assert.Equal("54321", FunGenericas.CarregaTagIntegrador_nfse("99888777000166", "inscricaoMunicipal"));
        Assert.Equal("", FunGenericas.CarregaTagIntegrador_nfse("99888777000166", "semEssaTag"));
        Assert.Equal("", FunGenericas.CarregaTagIntegrador_nfse("00000000000000", "inscricaoMunicipal"));
    }

    [Fact]
    public void ChaveDoConfiguradorIgnoraMaiusculas()
    {
        var envio = new nfsetipos.BeltaroEnviarLoteRpsEnvio { ComplementoLote = new nfsetipos.tcComplementoLote { Complemento = new[] {
            new nfsetipos.tcComplemento { Nome = "Outro", Valor = "x" },
            new nfsetipos.tcComplemento { Nome = "ChaveConfigurador", Valor = "ABC-123" } } } };
        // The complement is found by its Nome among other complements. A request with no
        // ComplementoLote gives an empty string.
        Assert.Equal("ABC-123", FunGenericas.BuscaChaveConfigurador(envio));
        Assert.Equal("", FunGenericas.BuscaChaveConfigurador(new nfsetipos.BeltaroEnviarLoteRpsEnvio()));
    }

    const string Resposta = "<R><Numero>15</Numero><CodigoVerificacao>X1</CodigoVerificacao><DataEmissao>2014-11-27T10:00:00</DataEmissao><InfDeclaracaoPrestacaoServico>"
        + "<Rps><IdentificacaoRps><Numero>7</Numero><Serie>A</Serie><Tipo>1</Tipo></IdentificacaoRps></Rps>{0}</InfDeclaracaoPrestacaoServico></R>";

    [Fact]
    public void CompNfseMontadoDaRespostaComESemOsOpcionais()
    {
        string com = FunGenericas.MontaCompNfse(string.Format(Resposta,
            "<Competencia>2014-11-01</Competencia><OptanteSimplesNacional>2</OptanteSimplesNacional><IncentivoFiscal>1</IncentivoFiscal>"));
        // LoadXml throws on text that is not well-formed, so these lines check that the built
        // CompNfse parses.
        new XmlDocument().LoadXml(com);
        Assert.StartsWith("<CompNfse><Nfse><InfNfse><Numero>15</Numero><CodigoVerificacao>X1</CodigoVerificacao><DataEmissao>2014-11-27T10:00:00</DataEmissao>", com);
        // The RPS emission date in the built note comes from Competencia (2014-11-01), not from
        // the reply's DataEmissao.
        Assert.Contains("<IdentificacaoRps><Numero>7</Numero><Serie>A</Serie><Tipo>1</Tipo></IdentificacaoRps><DataEmissao>2014-11-01</DataEmissao>", com);
        Assert.Contains("</Rps><Competencia>2014-11-01</Competencia><OptanteSimplesNacional>2</OptanteSimplesNacional><IncentivoFiscal>1</IncentivoFiscal></Inf", com);

        string sem = FunGenericas.MontaCompNfse(string.Format(Resposta, "<Servico/>"));
        new XmlDocument().LoadXml(sem);
        Assert.DoesNotContain("Competencia", sem);
        Assert.DoesNotContain("OptanteSimplesNacional", sem);
        Assert.DoesNotContain("IncentivoFiscal", sem);
    }

    [Fact]
    public void AjudantesDeTextoENumero()
    {
        Assert.Equal("ABC", FunGenericas.AlfaTamanhoMax("ABCDE", 3));
        Assert.Equal("AB", FunGenericas.AlfaTamanhoMax("AB", 3));
        Assert.Equal("123456", FunGenericas.SoNumero("12.345-6"));
        // calculaAliquota gives the rate in percent from base and tax: 15 / 200 × 100 = 7.5. A
        // zero tax gives 0.
        Assert.Equal(7.5m, FunGenericas.calculaAliquota(200m, 15m));
        Assert.Equal(0m, FunGenericas.calculaAliquota(200m, 0m));
        // 201500000123 gives 123, and 045 gives 45.
        Assert.Equal("123", FunGenericas.retornaNumeroNfse("201500000123"));
        Assert.Equal("45", FunGenericas.retornaNumeroNfse("045"));
        Assert.Equal("a b\r ", FunGenericas.retiraQuebraLinha("a\nb\r"));
    }

    [Fact]
    public void CertificadoDoArquivoOuDoRepositorio()
    {
        // The sample certificate lies five folders above the output folder. The argument is the
        // path in backslashes, a semicolon and a second field. A serial number that matches no
        // certificate gives null.
        string pfx = Path.GetFullPath(Path.Combine(Pasta, "../../../../../stubs/certificado/empresa_exemplo.pfx"));
        var plugin = new plugins.plugin_ellador();
        var certificado = plugin.carregarCertificado(pfx.Replace('/', '\\') + ";1234");
        Assert.Contains("11222333000181", certificado.Subject);
        Assert.True(certificado.HasPrivateKey);
        Assert.Null(plugin.carregarCertificado("00AA11BB22"));
    }

    [Fact]
    public void UrlsDeProducaoETreino()
    {
        string producao = null, homologacao = null;
        new plugins.plugin_ellador().RetornaURLs(ref producao, ref homologacao);
        // The production address uses HTTPS, and only the homologation address contains treino.
        Assert.StartsWith("https://", producao);
        Assert.Contains("treino", homologacao);
        Assert.DoesNotContain("treino", producao);
    }
}
