/*
 * Drives the provider's generated SOAP client against a local HTTP listener. One RPS is sent as a
 * lot, and the protocol that comes back is used to query the lot's situation and its notes; the
 * note number is then used to query that note. A second test reads hand-written replies into three
 * generated reply types, to check that a ListaNfse keeps every CompNfse entry it holds.
 */
using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using proxy_ellador_producao;
using Xunit;

// The typed SOAP client of the provider's operations, pointed at the provider stand-in.
public class ClienteTests
{
    [Fact]
    public void LoteEnviadoEConsultadoPeloCliente()
    {
        string url;
        // OperacoesTests.Inicia gives the listener and the url the client must call. The using
        // block disposes the listener when the test ends, even after a failed assert.
        using (HttpListener ellador = OperacoesTests.Inicia(0, out url))
        {
            var cliente = new EllaDorService { Url = url };
            var prestador = new tcIdentificacaoPrestador { Cnpj = "11222333000181", InscricaoMunicipal = "12345" };
            var rps = new tcInfRps
            {
                IdentificacaoRps = new tcIdentificacaoRps { Numero = "10", Serie = "B", Tipo = 1 }, DataEmissao = new DateTime(2026, 12, 14), NaturezaOperacao = 1, Status = 1,
                Servico = new tcDadosServico { Valores = new tcValores { ValorServicos = 200m, BaseCalculo = 200m, Aliquota = 0.05m }, ItemListaServico = "14.01", Discriminacao = "Conserto de portão", CodigoMunicipio = 5005004 },
                Prestador = prestador,
                Tomador = new tcDadosTomador { IdentificacaoTomador = new tcIdentificacaoTomador { CpfCnpj = new tcCpfCnpj { Cpf = "12345678909" } }, RazaoSocial = "José" },
            };
            EnviarLoteRpsResposta recibo = cliente.RecepcionarLoteRps(new EnviarLoteRpsEnvio { LoteRps = new tcLoteRps
            {
                NumeroLote = "7", Cnpj = prestador.Cnpj, InscricaoMunicipal = prestador.InscricaoMunicipal, QuantidadeRps = 1,
                ListaRps = new tcLoteRpsListaRps { Rps = new tcRps { InfRps = rps } },
            } });
            Assert.Equal("1", recibo.Protocolo);

            Assert.Equal(4, cliente.ConsultarSituacaoLoteRps(new ConsultarSituacaoLoteRpsEnvio { Prestador = prestador, Protocolo = recibo.Protocolo }).Situacao);
            tcInfNfse nota = cliente.ConsultarLoteRps(new ConsultarLoteRpsEnvio { Prestador = prestador, Protocolo = recibo.Protocolo }).ListaNfse.CompNfse[0].Nfse.InfNfse;
            Assert.Equal("1", nota.Numero);
            Assert.Equal("Conserto de portão", nota.Servico.Discriminacao);
            // Aliquota is given as a fraction in the provider layout: 200 × 0.05 = 10 is the ISS
            // the returned note must carry.
            Assert.Equal(10m, nota.Servico.Valores.ValorIss);
            tcInfNfse porNumero = cliente.ConsultarNfse(new ConsultarNfseEnvio { Prestador = prestador, NumeroNfse = "1" }).ListaNfse.CompNfse[0].Nfse.InfNfse;
            // The note found by number 1 must point back to RPS 10, sent above.
            Assert.Equal("10", porNumero.IdentificacaoRps.Numero);
        }
    }

    // A reply whose ListaNfse holds two notes, read into the generated type T.
    static T DuasNotas<T>()
    {
        const string nota = "<CompNfse><Nfse><InfNfse><Numero>1</Numero></InfNfse></Nfse></CompNfse>";
        // The root takes T's class name and, through the XmlRootAttribute override, the empty
        // namespace, so the text needs no xmlns. The same CompNfse is written twice.
        string xml = "<" + typeof(T).Name + "><ListaNfse>" + nota + nota + "</ListaNfse></" + typeof(T).Name + ">";
        return (T)new XmlSerializer(typeof(T), new XmlRootAttribute(typeof(T).Name) { Namespace = "" }).Deserialize(new StringReader(xml));
    }

    [Fact]
    public void ListaDeNotasGuardaCadaNota()
    {
        Assert.Equal(2, DuasNotas<proxy_ellador.ConsultarNfseResposta>().ListaNfse.CompNfse.Length);
        Assert.Equal(2, DuasNotas<ConsultarNfseResposta>().ListaNfse.CompNfse.Length);
        Assert.Equal(2, DuasNotas<ConsultarLoteRpsResposta>().ListaNfse.CompNfse.Length);
    }
}
