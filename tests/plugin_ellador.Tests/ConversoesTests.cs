/*
 * Checks the plug-in's two conversions with hand-built data. A standard ABRASF lot becomes the
 * provider's lot, and a provider lot-query reply becomes the standard reply. Rps builds each
 * standard RPS from fixed values. Converte reads provider XML into nfse_ellador types before
 * converting, so each test only states its input and the fields it expects.
 */
using System.IO;
using System.Xml.Serialization;
using Xunit;

// The plug-in's own conversions between the standard layout and the provider's.
public class ConversoesTests
{
    /// <summary>
    /// Every RPS built here has services 1000, deductions 100, unconditional discount 50, PIS 6.5,
    /// ISS 42.5 and rate 5. Only the number, the ISS exigibility code, the ISS retained flag and
    /// the taker's document vary. The provider's ItemElementName is left unset, so it holds the
    /// enum's first member, Cnpj.
    /// </summary>
    static nfsetipos.tcDeclaracaoPrestacaoServico Rps(string numero, sbyte exigibilidade, sbyte issRetido, nfsetipos.ItemChoiceType tipo, string documento)
    {
        var dc = new nfsetipos.tcInfDeclaracaoPrestacaoServico
        {
            Rps = new nfsetipos.tcInfRps { Id = "rps" + numero, IdentificacaoRps = new nfsetipos.tcIdentificacaoRps { Numero = numero, Serie = "A", Tipo = 1 }, Status = 1 },
            Servico = new nfsetipos.tcDadosServico
            {
                Valores = new nfsetipos.tcValoresDeclaracaoServico
                {
                    ValorServicos = 1000m, ValorDeducoes = 100m, ValorDeducoesSpecified = true,
                    DescontoIncondicionado = 50m, DescontoIncondicionadoSpecified = true,
                    ValorPis = 6.5m, ValorPisSpecified = true, ValorIss = 42.5m, ValorIssSpecified = true,
                    Aliquota = 5m, AliquotaSpecified = true,
                },
                IssRetido = issRetido, ExigibilidadeISS = exigibilidade, CodigoCnae = 6201501,
                ItemListaServico = "1.07", Discriminacao = "Serviço de manutenção", CodigoMunicipio = 5005004,
            },
            Prestador = new nfsetipos.tcIdentificacaoPrestador { CpfCnpj = new nfsetipos.tcCpfCnpj { Item = "11222333000181" }, InscricaoMunicipal = "12345" },
            Tomador = new nfsetipos.tcDadosTomador
            {
                IdentificacaoTomador = new nfsetipos.tcIdentificacaoTomador { CpfCnpj = new nfsetipos.tcCpfCnpj { Item = documento, ItemElementName = tipo } },
                RazaoSocial = "Tomador",
                Endereco = new nfsetipos.tcEndereco { Endereco = "Rua A", Cep = "79240000" },
            },
        };
        return new nfsetipos.tcDeclaracaoPrestacaoServico { InfDeclaracaoPrestacaoServico = dc };
    }

    [Fact]
    public void LotePadraoViraLoteDoProvedor()
    {
        var lote = new nfsetipos.EnviarLoteRpsEnvio { LoteRps = new nfsetipos.tcLoteRps
        {
            Id = "lote1", NumeroLote = "1", CpfCnpj = new nfsetipos.tcCpfCnpj { Item = "11222333000181" }, InscricaoMunicipal = "12345", QuantidadeRps = 2,
            ListaRps = new[] { Rps("1", 4, 1, nfsetipos.ItemChoiceType.Cnpj, "99888777000166"), Rps("2", 7, 2, nfsetipos.ItemChoiceType.Cpf, "12345678909") },
        } };

        nfse_ellador.EnviarLoteRpsEnvio envio = new plugins.plugin_ellador().ConverteEnviarLoteRpsEnvio(lote);

        Assert.Equal("11222333000181", envio.LoteRps.Cnpj);
        Assert.Equal(2, envio.LoteRps.ListaRps.Length);
        nfse_ellador.tcInfRps primeiro = envio.LoteRps.ListaRps[0].InfRps, segundo = envio.LoteRps.ListaRps[1].InfRps;
        // NaturezaOperacao is chosen from ExigibilidadeISS: 4 in the first RPS gives 1, and 7 in
        // the second gives 6.
        Assert.Equal(1, primeiro.NaturezaOperacao);
        Assert.Equal(6, segundo.NaturezaOperacao);
        // Base 850 is 1000 minus deductions 100 minus unconditional discount 50, and the rate 5
        // becomes the fraction 0.05.
        Assert.Equal(850m, primeiro.Servico.Valores.BaseCalculo);
        Assert.Equal(0.05m, primeiro.Servico.Valores.Aliquota);
        // IssRetido 1 makes the ISS of 42.5 retained, so the net is 1000 − 42.5 − 6.5 − 50 = 901;
        // the deductions of 100 are not taken from it. With IssRetido 2, the retained ISS is left
        // unset and the net is 943.5.
        Assert.True(primeiro.Servico.Valores.ValorIssRetidoSpecified);
        Assert.Equal(42.5m, primeiro.Servico.Valores.ValorIssRetido);
        Assert.Equal(1000m - 42.5m - 6.5m - 50m, primeiro.Servico.Valores.ValorLiquidoNfse);
        Assert.False(segundo.Servico.Valores.ValorIssRetidoSpecified);
        Assert.Equal(1000m - 6.5m - 50m, segundo.Servico.Valores.ValorLiquidoNfse);
        // The CEP text becomes a number, the taker's Cpf choice is kept, and the CNAE number
        // becomes text.
        Assert.Equal(79240000, primeiro.Tomador.Endereco.Cep);
        Assert.Equal(nfse_ellador.ItemChoiceType.Cpf, segundo.Tomador.IdentificacaoTomador.CpfCnpj.ItemElementName);
        Assert.Equal("6201501", primeiro.Servico.CodigoCnae);
    }

    static nfsetipos.ConsultarLoteRpsResposta Converte(string respostaDoProvedor)
    {
        // Only a root tag with no attributes is matched. It gains the ABRASF namespace before
        // deserializing, so the test XML can be written without one.
        var xml = respostaDoProvedor.Replace("<ConsultarLoteRpsResposta>", "<ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd\">");
        var orig = (nfse_ellador.ConsultarLoteRpsResposta)new XmlSerializer(typeof(nfse_ellador.ConsultarLoteRpsResposta)).Deserialize(new StringReader(xml));
        return new plugins.plugin_ellador().ConverteConsultarLoteRpsResposta(orig);
    }

    [Fact]
    public void RespostaDeMensagensDaSituacao3OuS50Da2()
    {
        var erro = Converte("<ConsultarLoteRpsResposta><ListaMensagemRetorno><MensagemRetorno><Codigo>E10</Codigo><Mensagem>RPS já informado</Mensagem></MensagemRetorno></ListaMensagemRetorno></ConsultarLoteRpsResposta>");
        // A reply with messages gives situation 3 and carries its messages over, except that code
        // S50 gives situation 2.
        Assert.Equal(3, erro.Situacao);
        Assert.Equal("E10", ((nfsetipos.ListaMensagemRetorno)erro.Item).MensagemRetorno[0].Codigo);

        var pendente = Converte("<ConsultarLoteRpsResposta><ListaMensagemRetorno><MensagemRetorno><Codigo>S50</Codigo><Mensagem>Lote não processado</Mensagem></MensagemRetorno></ListaMensagemRetorno></ConsultarLoteRpsResposta>");
        Assert.Equal(2, pendente.Situacao);
    }

    /// <summary>
    /// Template for one provider note. {0} is the RPS number and the tail of the note number, {1}
    /// is NaturezaOperacao and {2} is IncentivadorCultural.
    /// </summary>
    const string Nota = "<CompNfse><Nfse><InfNfse id=\"nfse{0}\"><Numero>2014000000{0}</Numero><CodigoVerificacao>AB{0}</CodigoVerificacao><DataEmissao>2014-11-27T10:00:00</DataEmissao>"
        + "<IdentificacaoRps><Numero>{0}</Numero><Serie>A</Serie><Tipo>1</Tipo></IdentificacaoRps><DataEmissaoRps>2014-11-26</DataEmissaoRps><NaturezaOperacao>{1}</NaturezaOperacao>"
        + "<OptanteSimplesNacional>2</OptanteSimplesNacional><IncentivadorCultural>{2}</IncentivadorCultural><Competencia>2014-11-01T00:00:00</Competencia>"
        + "<Servico><Valores><ValorServicos>1000</ValorServicos><ValorPis>6.50</ValorPis><ValorCofins>30</ValorCofins><IssRetido>2</IssRetido></Valores><ItemListaServico>1.07</ItemListaServico>"
        + "<CodigoCnae>6201501</CodigoCnae><Discriminacao>Serviço</Discriminacao><CodigoMunicipio>5005004</CodigoMunicipio></Servico>"
        + "<PrestadorServico><IdentificacaoPrestador><Cnpj>11222333000181</Cnpj><InscricaoMunicipal>12345</InscricaoMunicipal></IdentificacaoPrestador>"
        + "<Endereco><Endereco>Rua B</Endereco><CodigoMunicipio>5005004</CodigoMunicipio><Uf>MS</Uf><Cep>79240000</Cep></Endereco></PrestadorServico>"
        + "<TomadorServico><IdentificacaoTomador><CpfCnpj><Cpf>12345678909</Cpf></CpfCnpj></IdentificacaoTomador><RazaoSocial>Tomador</RazaoSocial></TomadorServico>"
        + "<OrgaoGerador><CodigoMunicipio>5005004</CodigoMunicipio><Uf>MS</Uf></OrgaoGerador></InfNfse></Nfse></CompNfse>";

    [Fact]
    public void RespostaDeNotasDaSituacao4ComCadaNotaConvertida()
    {
        // The second note drops the taker's identification, to check that a missing element stays
        // null after conversion.
        var r = Converte("<ConsultarLoteRpsResposta><ListaNfse>" + string.Format(Nota, 11, 2, 0) + string.Format(Nota, 12, 4, 1).Replace("<IdentificacaoTomador><CpfCnpj><Cpf>12345678909</Cpf></CpfCnpj></IdentificacaoTomador>", "") + "</ListaNfse></ConsultarLoteRpsResposta>");

        // A ListaNfse in the reply gives situation 4.
        Assert.Equal(4, r.Situacao);
        var notas = ((nfsetipos.ConsultarLoteRpsRespostaListaNfse)r.Item).CompNfse;
        Assert.Equal(2, notas.Length);
        nfsetipos.tcInfNfse a = notas[0].Nfse.InfNfse, b = notas[1].Nfse.InfNfse;
        // Note number 201400000011 comes back as 11.
        Assert.Equal("11", a.Numero);
        Assert.Equal("AB11", a.CodigoVerificacao);
        // The net 963.5 is services 1000 less PIS 6.50 and COFINS 30.
        Assert.Equal(963.5m, a.ValoresNfse.ValorLiquidoNfse);
        Assert.Equal("79240000", a.EnderecoPrestadorServico.Cep);
        // NaturezaOperacao 2 gives ExigibilidadeISS 1, and 4 gives 5. IncentivadorCultural 0 gives
        // IncentivoFiscal 2, and 1 gives 1.
        Assert.Equal(1, a.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.Servico.ExigibilidadeISS);
        Assert.Equal(5, b.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.Servico.ExigibilidadeISS);
        Assert.Equal(2, a.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.IncentivoFiscal);
        Assert.Equal(1, b.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.IncentivoFiscal);
        Assert.Equal(nfsetipos.ItemChoiceType.Cpf, a.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.Tomador.IdentificacaoTomador.CpfCnpj.ItemElementName);
        Assert.Equal("12", b.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Numero);
        Assert.Null(b.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.Tomador.IdentificacaoTomador);
    }
}
