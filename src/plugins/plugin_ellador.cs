/*
 * Bridges the generic NFS-e request and response types (nfsetipos) to the provider's schema types
 * (nfse_ellador) and carries each request over SOAP. Each Beltaro* operation converts its generic
 * input with a Converte* method, serializes it to UTF-8 XML, signs it where required and hands it
 * to TransmiteHttps, which builds the envelope, posts it with the client certificate and cuts the
 * response element out of the reply. Lot queries are converted back to generic types,
 * cancellations are rebuilt as generic XML, and NFS-e queries are returned as received. The
 * synchronous send chains send, status polling and lot query.
 */
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Funcoes;
using System.Threading;

namespace plugins
{

    /// <summary>
    /// The class has no instance fields. Each call builds its own serializers, streams and web
    /// requests, so nothing carries from one call to the next except the static ServicePointManager
    /// callback set when a lot is sent.
    /// </summary>
    public class plugin_ellador : nfsecomum.IPluginSolucao
    {
        /// <summary>
        /// Written to the log at the start of each Beltaro* send, query and cancellation, tagging
        /// those log entries with this value.
        /// </summary>
        const string VERSAO = "v1.0.7 27/11/2014"; //<SincronoImplementado/>

        /// <summary>
        /// Server certificate check that BeltaroEnviarLoteRps installs on ServicePointManager. It
        /// logs the subject as given by Subject and by GetName, and accepts the server only when
        /// the TLS handshake reported no policy errors. A chain or name mismatch error therefore
        /// makes the request fail.
        /// </summary>
        private static bool ValidaCertificado(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            nfsecomum.Log.WriteLine("Validando certificado: " + certificate.Subject);
            nfsecomum.Log.WriteLine("Validando certificado: " + certificate.GetName());
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Sets both ref arguments and ignores their incoming values: the first receives the
        /// production endpoint, the second the training one. TransmiteHttps later tells them apart
        /// by the substring "treino", which only the second contains, and picks the SOAP namespace
        /// from it.
        /// </summary>
        public void RetornaURLs(ref string producao, ref string homologacao)
        {
            producao     = "https://MUNICIPIO-UF.ellador.com.br:443/webservices/abrasf/api";
            homologacao  = "https://MUNICIPIO-UF.treino-ellador.com.br:443/webservices/abrasf/api";
        }

        //ISS Intel solicita sempre o número da NFS-e sem a competência
        public string retornaNumeroNfse(string numeroNfse)
        {
            // Normalizes an NFS-e or RPS number to its plain numeric value as a string. A value
            // longer than 11 characters after trimming loses its first four characters, and the
            // rest is parsed as Int64 and printed back, which also drops leading zeros. Example:
            // "201400000123" (12 characters) gives "00000123", then "123". "000456" is too short
            // to cut and becomes "456". An empty string skips both steps and returns "0". Text
            // that is not a number makes Int64.Parse throw FormatException.
            long nfseRetorno = 0;
            if (numeroNfse.Trim().Length > 11)
                numeroNfse = Int64.Parse(numeroNfse.Substring(4)).ToString();
            if (numeroNfse != null && numeroNfse != "")
                nfseRetorno = Int64.Parse(numeroNfse);
            return nfseRetorno.ToString();
        }

        //ISS Intel devolve a nfse no formato 201 e sem namespace
        private void ConverteNfse(
            nfse_ellador.tcInfNfse   nfseOrig,
            nfsetipos.tcInfNfse       nfseDest)
        {
            // Copies one provider NFS-e into a generic one that the caller has already allocated.
            // Servico with its Valores, PrestadorServico with its Endereco, OrgaoGerador,
            // IdentificacaoRps and TomadorServico are read without null checks, so each must be
            // present. Only the taker's identification, address and contact may be absent.
            nfseDest.Id                           =  nfseOrig.id;
            // The number passes through retornaNumeroNfse here too, so a 12-character provider
            // number loses its first four characters before it reaches the generic NFS-e.
            nfseDest.Numero                       =  retornaNumeroNfse(nfseOrig.Numero);
            nfseDest.CodigoVerificacao            =  nfseOrig.CodigoVerificacao;
            nfseDest.DataEmissao                  =  nfseOrig.DataEmissao;
            nfseDest.NfseSubstituida              =  null;
            nfseDest.OutrasInformacoes            =  null;

            // Only the net value is filled in this block. Base, rate and ISS amount are flagged as
            // not specified, so the XML serializer leaves those elements out.
            nfseDest.ValoresNfse                  =  new nfsetipos.tcValoresNfse();
            nfseDest.ValoresNfse.BaseCalculoSpecified = false;
            nfseDest.ValoresNfse.AliquotaSpecified    = false;
            nfseDest.ValoresNfse.ValorIssSpecified    = false;
            // The net value is recomputed as the service value minus the retained ISS, the
            // retentions and the discounts the provider flagged as present, as when sending. For
            // example 1000 with PIS 6.50 and COFINS 30 gives 963.50.
            nfseDest.ValoresNfse.ValorLiquidoNfse = nfseOrig.Servico.Valores.ValorServicos
                                                  - (nfseOrig.Servico.Valores.ValorIssRetidoSpecified ? nfseOrig.Servico.Valores.ValorIssRetido : 0)
                                                  - (nfseOrig.Servico.Valores.ValorPisSpecified    ? nfseOrig.Servico.Valores.ValorPis    : 0)
                                                  - (nfseOrig.Servico.Valores.ValorCofinsSpecified ? nfseOrig.Servico.Valores.ValorCofins : 0)
                                                  - (nfseOrig.Servico.Valores.ValorInssSpecified   ? nfseOrig.Servico.Valores.ValorInss   : 0)
                                                  - (nfseOrig.Servico.Valores.ValorIrSpecified     ? nfseOrig.Servico.Valores.ValorIr     : 0)
                                                  - (nfseOrig.Servico.Valores.ValorCsllSpecified   ? nfseOrig.Servico.Valores.ValorCsll   : 0)
                                                  - (nfseOrig.Servico.Valores.OutrasRetencoesSpecified ? nfseOrig.Servico.Valores.OutrasRetencoes : 0)
                                                  - (nfseOrig.Servico.Valores.DescontoIncondicionadoSpecified ? nfseOrig.Servico.Valores.DescontoIncondicionado : 0)
                                                  - (nfseOrig.Servico.Valores.DescontoCondicionadoSpecified ? nfseOrig.Servico.Valores.DescontoCondicionado : 0);
            nfseDest.ValorCreditoSpecified        =  false;
            
            nfseDest.EnderecoPrestadorServico     =  new nfsetipos.tcEndereco();
            nfseDest.EnderecoPrestadorServico.Endereco       = nfseOrig.PrestadorServico.Endereco.Endereco;
            nfseDest.EnderecoPrestadorServico.Numero         = nfseOrig.PrestadorServico.Endereco.Numero;
            nfseDest.EnderecoPrestadorServico.Complemento    = nfseOrig.PrestadorServico.Endereco.Complemento;
            nfseDest.EnderecoPrestadorServico.Bairro         = nfseOrig.PrestadorServico.Endereco.Bairro;
            nfseDest.EnderecoPrestadorServico.CodigoMunicipioSpecified = nfseOrig.PrestadorServico.Endereco.CodigoMunicipioSpecified;
            nfseDest.EnderecoPrestadorServico.CodigoMunicipio= nfseOrig.PrestadorServico.Endereco.CodigoMunicipio;
            nfseDest.EnderecoPrestadorServico.Uf             = nfseOrig.PrestadorServico.Endereco.Uf;
            nfseDest.EnderecoPrestadorServico.CodigoPaisSpecified=false;
            // Cep is numeric in the provider type and is padded to eight digits as text. For
            // example, 1310100 becomes "01310100", restoring the leading zero that the number
            // lost.
            nfseDest.EnderecoPrestadorServico.Cep            = nfseOrig.PrestadorServico.Endereco.Cep.ToString("D8");
            
            nfseDest.OrgaoGerador                 =  new nfsetipos.tcIdentificacaoOrgaoGerador();
            nfseDest.OrgaoGerador.CodigoMunicipio = nfseOrig.OrgaoGerador.CodigoMunicipio;
            nfseDest.OrgaoGerador.Uf              = nfseOrig.OrgaoGerador.Uf;

            nfseDest.DeclaracaoPrestacaoServico   =  new nfsetipos.tcDeclaracaoPrestacaoServico();
            nfseDest.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico    = new nfsetipos.tcInfDeclaracaoPrestacaoServico();
            nfsetipos.tcInfDeclaracaoPrestacaoServico dc = nfseDest.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico;
            
            dc.Rps                                = new nfsetipos.tcInfRps();
            dc.Rps.IdentificacaoRps               = new nfsetipos.tcIdentificacaoRps();
            dc.Rps.IdentificacaoRps.Numero        = nfseOrig.IdentificacaoRps.Numero;
            dc.Rps.IdentificacaoRps.Serie         = nfseOrig.IdentificacaoRps.Serie;
            dc.Rps.IdentificacaoRps.Tipo          = nfseOrig.IdentificacaoRps.Tipo;
            dc.Rps.DataEmissao                    = nfseOrig.DataEmissaoRps;
            // The RPS status is fixed at 1 and no substituted RPS is set, whatever the provider
            // NFS-e holds.
            dc.Rps.Status                         = 1;
            dc.Rps.RpsSubstituido                 = null;
            dc.Competencia                        = nfseOrig.Competencia;

            dc.Servico                            = new nfsetipos.tcDadosServico();
            dc.Servico.Valores                    = new nfsetipos.tcValoresDeclaracaoServico();
            nfse_ellador.tcDadosServico  origServico = nfseOrig.Servico; 
            nfsetipos.tcDadosServico  destServico = dc.Servico;
            nfse_ellador.tcValores       origValores = origServico.Valores;
            nfsetipos.tcValoresDeclaracaoServico destValores = destServico.Valores;
            // Only the service value crosses into the declaration values; every other amount is
            // flagged as not specified. The retentions and discounts reach the generic NFS-e only
            // through ValorLiquidoNfse above.
            destValores.ValorServicos             = origValores.ValorServicos;
            destValores.ValorDeducoesSpecified    = false;
            destValores.ValorPisSpecified         = false;
            destValores.ValorCofinsSpecified      = false;
            destValores.ValorInssSpecified        = false;
            destValores.ValorIrSpecified          = false;
            destValores.ValorCsllSpecified        = false;
            destValores.OutrasRetencoesSpecified  = false;
            destValores.ValorIssSpecified         = false;
            destValores.AliquotaSpecified         = false;
            destValores.DescontoIncondicionadoSpecified = false;
            destValores.DescontoCondicionadoSpecified     = false;
            // The retained-ISS flag lives under Valores in the provider type and directly under
            // Servico in the generic one.
            destServico.IssRetido                 = origServico.Valores.IssRetido;
            destServico.ResponsavelRetencaoSpecified = false;
            destServico.ItemListaServico          = origServico.ItemListaServico;
            // A CNAE code that is empty or not an integer leaves cnae at 0 instead of throwing.
            // For example, "" and "62.01" both give 0, while "6201" gives 6201.
            int cnae = 0; Int32.TryParse(origServico.CodigoCnae, out cnae);
            destServico.CodigoCnae                = cnae;
            destServico.CodigoTributacaoMunicipio = origServico.CodigoTributacaoMunicipio;
            destServico.Discriminacao             = origServico.Discriminacao;
            destServico.CodigoMunicipio           = origServico.CodigoMunicipio;
            destServico.CodigoPais                = "1058";
            // Maps the provider NaturezaOperacao to ExigibilidadeISS: 1 and 2 give 1, 3 gives 3, 4
            // gives 5, 5 gives 6, and 6 gives 7. Any other value matches no case, and
            // ExigibilidadeISS keeps whatever value it had after construction.
            // ConverteEnviarLoteRpsEnvio maps in the opposite direction, so a value sent as 5
            // returns as 5, while 2 and 4 come back as 3 and 1.
            switch(nfseOrig.NaturezaOperacao)
            {
                case  1:
                case  2: destServico.ExigibilidadeISS = 1; break;
                case  3: destServico.ExigibilidadeISS = 3; break;
                case  4: destServico.ExigibilidadeISS = 5; break;
                case  5: destServico.ExigibilidadeISS = 6; break;
                case  6: destServico.ExigibilidadeISS = 7; break;
            }
            destServico.MunicipioIncidenciaSpecified = false;
            destServico.NumeroProcesso               = null;

            dc.Prestador                          = new nfsetipos.tcIdentificacaoPrestador();
            dc.Prestador.CpfCnpj                  = new nfsetipos.tcCpfCnpj();
            dc.Prestador.CpfCnpj.ItemElementName  = nfsetipos.ItemChoiceType.Cnpj;
            // The provider gives the issuer only as Cnpj, so the generic identifier is always
            // tagged as CNPJ here.
            dc.Prestador.CpfCnpj.Item             = nfseOrig.PrestadorServico.IdentificacaoPrestador.Cnpj;
            dc.Prestador.InscricaoMunicipal       = nfseOrig.PrestadorServico.IdentificacaoPrestador.InscricaoMunicipal;

            dc.Tomador                            = new nfsetipos.tcDadosTomador();
            // A taker sent without identification, or without CPF/CNPJ, comes back the same way.
            if (nfseOrig.TomadorServico.IdentificacaoTomador != null)
            {
                dc.Tomador.IdentificacaoTomador       = new nfsetipos.tcIdentificacaoTomador();
                if (nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj != null)
                {
                    dc.Tomador.IdentificacaoTomador.CpfCnpj = new nfsetipos.tcCpfCnpj();
                    // Only a provider Cnpj choice stays Cnpj; any other choice value is mapped to
                    // Cpf. The document number itself is copied unchanged.
                    dc.Tomador.IdentificacaoTomador.CpfCnpj.ItemElementName = (nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.ItemElementName == nfse_ellador.ItemChoiceType.Cnpj) ? nfsetipos.ItemChoiceType.Cnpj : nfsetipos.ItemChoiceType.Cpf;
                    dc.Tomador.IdentificacaoTomador.CpfCnpj.Item = nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.Item;
                }
                dc.Tomador.IdentificacaoTomador.InscricaoMunicipal  = nfseOrig.TomadorServico.IdentificacaoTomador.InscricaoMunicipal;
            }
            dc.Tomador.RazaoSocial                              = nfseOrig.TomadorServico.RazaoSocial;
            if (nfseOrig.TomadorServico.Endereco != null)
            {
                dc.Tomador.Endereco                 = new nfsetipos.tcEndereco();
                dc.Tomador.Endereco.Endereco        = nfseOrig.TomadorServico.Endereco.Endereco;
                dc.Tomador.Endereco.Numero          = nfseOrig.TomadorServico.Endereco.Numero;
                dc.Tomador.Endereco.Complemento     = nfseOrig.TomadorServico.Endereco.Complemento;
                dc.Tomador.Endereco.Bairro          = nfseOrig.TomadorServico.Endereco.Bairro;
                dc.Tomador.Endereco.CodigoMunicipioSpecified = nfseOrig.TomadorServico.Endereco.CodigoMunicipioSpecified;
                dc.Tomador.Endereco.CodigoMunicipio = nfseOrig.TomadorServico.Endereco.CodigoMunicipio;
                dc.Tomador.Endereco.Uf              = nfseOrig.TomadorServico.Endereco.Uf;
                dc.Tomador.Endereco.CodigoPaisSpecified = false;
                dc.Tomador.Endereco.Cep                 = nfseOrig.TomadorServico.Endereco.Cep.ToString("D8");
            }
            if (nfseOrig.TomadorServico.Contato != null)
            {
                dc.Tomador.Contato                      = new nfsetipos.tcContato();
                dc.Tomador.Contato.Email                = nfseOrig.TomadorServico.Contato.Email;
                dc.Tomador.Contato.Telefone             = nfseOrig.TomadorServico.Contato.Telefone;
            }

            // Intermediary, civil construction and special tax regime are never filled from the
            // provider NFS-e.
            dc.Intermediario                      = null;
            dc.ConstrucaoCivil                    = null;
            dc.RegimeEspecialTributacaoSpecified  = false;
            dc.OptanteSimplesNacional             = nfseOrig.OptanteSimplesNacional;
            // A provider IncentivadorCultural of 0 becomes 2 in IncentivoFiscal; any other value,
            // such as 1, is copied as is. The send conversion copies IncentivoFiscal straight into
            // IncentivadorCultural without this mapping.
            dc.IncentivoFiscal                    = (nfseOrig.IncentivadorCultural == 0) ? (sbyte)2 : nfseOrig.IncentivadorCultural; 
        }

        //Conversões das chamadas de métodos
        public nfse_ellador.EnviarLoteRpsEnvio ConverteEnviarLoteRpsEnvio(nfsetipos.EnviarLoteRpsEnvio orig)
        {
            // Builds the provider lot from the generic one, with one provider RPS for each generic
            // declaration. Each RPS carries its identification, operation nature, regime flags,
            // values, service, issuer and taker. Intermediary and substituted RPS are always left
            // null.
            nfse_ellador.EnviarLoteRpsEnvio envio = new nfse_ellador.EnviarLoteRpsEnvio();
            envio.LoteRps                         = new nfse_ellador.tcLoteRps();
            envio.LoteRps.id                      = orig.LoteRps.Id;
            envio.LoteRps.NumeroLote              = orig.LoteRps.NumeroLote;
            // The provider lot has only a Cnpj field, so the generic CpfCnpj item goes there
            // whatever its ItemElementName says.
            envio.LoteRps.Cnpj                    = orig.LoteRps.CpfCnpj.Item;
            envio.LoteRps.InscricaoMunicipal      = orig.LoteRps.InscricaoMunicipal;
            envio.LoteRps.QuantidadeRps           = orig.LoteRps.QuantidadeRps;
            // The array and the loop are both sized by QuantidadeRps, not by the length of the
            // generic ListaRps. The list must hold at least that many entries, or the loop throws
            // IndexOutOfRangeException. Any entries past the count are not sent.
            envio.LoteRps.ListaRps                = new nfse_ellador.tcRps[envio.LoteRps.QuantidadeRps];

            for (int x = 0; x < envio.LoteRps.QuantidadeRps; x++)
            {
                envio.LoteRps.ListaRps[x] = new nfse_ellador.tcRps();
                envio.LoteRps.ListaRps[x].InfRps      = new nfse_ellador.tcInfRps();
                nfse_ellador.tcInfRps rpsDest        = envio.LoteRps.ListaRps[x].InfRps;
                nfsetipos.tcInfRps     rpsOrigem      = orig.LoteRps.ListaRps[x].InfDeclaracaoPrestacaoServico.Rps;
                nfsetipos.tcInfDeclaracaoPrestacaoServico dcPS    = orig.LoteRps.ListaRps[x].InfDeclaracaoPrestacaoServico;
                rpsDest.Servico                       = new nfse_ellador.tcDadosServico();
                nfse_ellador.tcDadosServico servicoDest = rpsDest.Servico;
                nfsetipos.tcDadosServico     servicoOrigem = dcPS.Servico;

                rpsDest.id                        = rpsOrigem.Id;
                rpsDest.IdentificacaoRps              = new nfse_ellador.tcIdentificacaoRps();
                rpsDest.IdentificacaoRps.Numero       = rpsOrigem.IdentificacaoRps.Numero;
                rpsDest.IdentificacaoRps.Serie        = rpsOrigem.IdentificacaoRps.Serie;
                rpsDest.IdentificacaoRps.Tipo         = rpsOrigem.IdentificacaoRps.Tipo;
                rpsDest.DataEmissao                   = rpsOrigem.DataEmissao;
                // Maps ExigibilidadeISS to the provider NaturezaOperacao: 1 and 4 give 1, 2 and 3
                // give 3, 5 gives 4, 6 gives 5, and 7 gives 6. Any other value matches no case,
                // and NaturezaOperacao keeps its value from construction.
                switch (servicoOrigem.ExigibilidadeISS) 
                {
                    case  1:
                    case  4: rpsDest.NaturezaOperacao = 1; break;
                    case  2:
                    case  3: rpsDest.NaturezaOperacao = 3; break;
                    case  5: rpsDest.NaturezaOperacao = 4; break;
                    case  6: rpsDest.NaturezaOperacao = 5; break;
                    case  7: rpsDest.NaturezaOperacao = 6; break;
                }
                // The specified flags travel with their values here, so a regime that is absent in
                // the generic declaration stays absent in the provider XML.
                rpsDest.RegimeEspecialTributacaoSpecified= dcPS.RegimeEspecialTributacaoSpecified;
                rpsDest.RegimeEspecialTributacao      = dcPS.RegimeEspecialTributacao;
                rpsDest.OptanteSimplesNacional        = dcPS.OptanteSimplesNacional;
                rpsDest.IncentivadorCultural          = dcPS.IncentivoFiscal;
                rpsDest.Status                        = rpsOrigem.Status;
                rpsDest.RpsSubstituido                = null;

                servicoDest.Valores                   = new nfse_ellador.tcValores();
                nfse_ellador.tcValores      valoresDest = servicoDest.Valores;
                nfsetipos.tcValoresDeclaracaoServico  valoresOrigem = servicoOrigem.Valores;
                valoresDest.ValorServicos             = valoresOrigem.ValorServicos;
                valoresDest.ValorDeducoes             = valoresOrigem.ValorDeducoes;
                valoresDest.ValorDeducoesSpecified    = valoresOrigem.ValorDeducoesSpecified;
                valoresDest.ValorPis                  = valoresOrigem.ValorPis;
                valoresDest.ValorPisSpecified         = valoresOrigem.ValorPisSpecified;
                valoresDest.ValorCofins               = valoresOrigem.ValorCofins;
                valoresDest.ValorCofinsSpecified      = valoresOrigem.ValorCofinsSpecified;
                valoresDest.ValorInss                 = valoresOrigem.ValorInss;
                valoresDest.ValorInssSpecified        = valoresOrigem.ValorInssSpecified;
                valoresDest.ValorIr                   = valoresOrigem.ValorIr;
                valoresDest.ValorIrSpecified          = valoresOrigem.ValorIrSpecified;
                valoresDest.ValorCsll                 = valoresOrigem.ValorCsll;
                valoresDest.ValorCsllSpecified        = valoresOrigem.ValorCsllSpecified;
                // IssRetido moves from the service level of the generic type to the values block
                // of the provider type, and the retained amount below depends on it.
                servicoDest.Valores.IssRetido         = servicoOrigem.IssRetido;
                valoresDest.ValorIss                  = valoresOrigem.ValorIss;
                valoresDest.ValorIssSpecified         = valoresOrigem.ValorIssSpecified;
                valoresDest.OutrasRetencoes           = valoresOrigem.OutrasRetencoes;
                valoresDest.OutrasRetencoesSpecified  = valoresOrigem.OutrasRetencoesSpecified;
                // The tax base is always sent, and it is derived rather than copied: the service
                // value minus the deductions and the unconditional discount, each only when
                // flagged present. Example: ValorServicos 1000, ValorDeducoes 100 and
                // DescontoIncondicionado 50, both specified, give BaseCalculo 850. With neither
                // flagged, it is 1000.
                valoresDest.BaseCalculoSpecified      = true;
                valoresDest.BaseCalculo               = valoresOrigem.ValorServicos;
                if (valoresOrigem.ValorDeducoesSpecified)
                {
                    valoresDest.BaseCalculo          -= valoresOrigem.ValorDeducoes;
                }
                if (valoresOrigem.DescontoIncondicionadoSpecified)
                {
                    valoresDest.BaseCalculo          -= valoresOrigem.DescontoIncondicionado;
                }
                // The generic rate is divided by 100 for the provider, so 5 becomes 0.05. When
                // AliquotaSpecified is false, the serializer leaves the value out.
                valoresDest.Aliquota                  = valoresOrigem.Aliquota / 100;
                valoresDest.AliquotaSpecified         = valoresOrigem.AliquotaSpecified;
                // When IssRetido is 1, the retained ISS equals the ValorIss copied a few lines
                // above; otherwise it is 0 and omitted. ValorIss must be assigned before this
                // block for the copy to pick it up.
                if (servicoOrigem.IssRetido == 1)
                {
                    valoresDest.ValorIssRetidoSpecified = true;
                    valoresDest.ValorIssRetido        = valoresDest.ValorIss;
                }
                else
                {
                    valoresDest.ValorIssRetidoSpecified = false;
                    valoresDest.ValorIssRetido        = 0;
                }
                // Net value is the service value minus the retained ISS, then minus each retention
                // and both discounts that are flagged present. Deductions are not subtracted.
                // Example: ValorServicos 1000, IssRetido 1 with ValorIss 50, ValorPis 6.50 and
                // DescontoCondicionado 20 give 1000 − 50 − 6.50 − 20 = 923.50.
                valoresDest.ValorLiquidoNfseSpecified = true;
                valoresDest.ValorLiquidoNfse          = valoresOrigem.ValorServicos 
                                                      - valoresDest.ValorIssRetido;
                if (valoresOrigem.ValorPisSpecified)
                {
                    valoresDest.ValorLiquidoNfse     -= valoresOrigem.ValorPis;
                }
                if (valoresOrigem.ValorCofinsSpecified)
                {
                    valoresDest.ValorLiquidoNfse     -= valoresOrigem.ValorCofins;
                }
                if (valoresOrigem.ValorInssSpecified)
                {
                    valoresDest.ValorLiquidoNfse     -= valoresOrigem.ValorInss;
                }
                if (valoresOrigem.ValorIrSpecified)
                {
                    valoresDest.ValorLiquidoNfse     -= valoresOrigem.ValorIr;
                }
                if (valoresOrigem.ValorCsllSpecified)
                {
                    valoresDest.ValorLiquidoNfse     -= valoresOrigem.ValorCsll;
                }
                if (valoresOrigem.OutrasRetencoesSpecified)
                {
                    valoresDest.ValorLiquidoNfse     -= valoresOrigem.OutrasRetencoes;
                }
                if (valoresOrigem.DescontoIncondicionadoSpecified)
                {
                    valoresDest.ValorLiquidoNfse     -= valoresOrigem.DescontoIncondicionado;
                }
                if (valoresOrigem.DescontoCondicionadoSpecified)
                {
                    valoresDest.ValorLiquidoNfse     -= valoresOrigem.DescontoCondicionado;
                }
                // The discounts are copied after the net value is computed. The calculation reads
                // the generic values, so this order does not change the result.
                valoresDest.DescontoCondicionado      = valoresOrigem.DescontoCondicionado;
                valoresDest.DescontoCondicionadoSpecified = valoresOrigem.DescontoCondicionadoSpecified;
                valoresDest.DescontoIncondicionado    = valoresOrigem.DescontoIncondicionado;
                valoresDest.DescontoIncondicionadoSpecified = valoresOrigem.DescontoIncondicionadoSpecified;

                servicoDest.ItemListaServico          = servicoOrigem.ItemListaServico;
                // CodigoCnae is numeric in the generic type and text in the provider type. For
                // example, 6201 is sent as "6201" with no padding, and 0 is sent as "0".
                servicoDest.CodigoCnae                = servicoOrigem.CodigoCnae.ToString();
                servicoDest.CodigoTributacaoMunicipio = servicoOrigem.CodigoTributacaoMunicipio;
                servicoDest.Discriminacao             = servicoOrigem.Discriminacao;
                servicoDest.CodigoMunicipio           = servicoOrigem.CodigoMunicipio;

                //Fazer prestador
                rpsDest.Prestador                     = new nfse_ellador.tcIdentificacaoPrestador();
                // The issuer CNPJ is taken from the generic CpfCnpj item without looking at its
                // ItemElementName.
                rpsDest.Prestador.Cnpj                = dcPS.Prestador.CpfCnpj.Item;
                rpsDest.Prestador.InscricaoMunicipal  = dcPS.Prestador.InscricaoMunicipal;
                //Fazer tomador
                rpsDest.Tomador                       = new nfse_ellador.tcDadosTomador();
                nfse_ellador.tcDadosTomador tomDest  = rpsDest.Tomador;
                nfsetipos.tcDadosTomador     tomOrigem= dcPS.Tomador;
                // Taker identification, document, address and contact are each converted only when
                // present in the generic declaration. A taker without any of them is sent with
                // only RazaoSocial.
                if (tomOrigem.IdentificacaoTomador != null)
                {
                    tomDest.IdentificacaoTomador                  = new nfse_ellador.tcIdentificacaoTomador();
                    if (tomOrigem.IdentificacaoTomador.CpfCnpj != null)
                    {
                        tomDest.IdentificacaoTomador.CpfCnpj = new nfse_ellador.tcCpfCnpj();
                        // Only a generic Cnpj choice stays Cnpj; every other choice becomes Cpf.
                        tomDest.IdentificacaoTomador.CpfCnpj.ItemElementName
                                                      = (tomOrigem.IdentificacaoTomador.CpfCnpj.ItemElementName == nfsetipos.ItemChoiceType.Cnpj) ? nfse_ellador.ItemChoiceType.Cnpj : nfse_ellador.ItemChoiceType.Cpf;
                        tomDest.IdentificacaoTomador.CpfCnpj.Item
                                                      = tomOrigem.IdentificacaoTomador.CpfCnpj.Item; 
                    }
                    tomDest.IdentificacaoTomador.InscricaoMunicipal
                                                      = tomOrigem.IdentificacaoTomador.InscricaoMunicipal; 
                }
                tomDest.RazaoSocial                   = tomOrigem.RazaoSocial;
                if (tomOrigem.Endereco != null)
                {
                    tomDest.Endereco                  = new nfse_ellador.tcEndereco();
                    tomDest.Endereco.Endereco         = tomOrigem.Endereco.Endereco;
                    tomDest.Endereco.Numero           = tomOrigem.Endereco.Numero;
                    tomDest.Endereco.Complemento      = tomOrigem.Endereco.Complemento;
                    tomDest.Endereco.Bairro           = tomOrigem.Endereco.Bairro;
                    tomDest.Endereco.CodigoMunicipioSpecified = tomOrigem.Endereco.CodigoMunicipioSpecified;
                    tomDest.Endereco.CodigoMunicipio  = tomOrigem.Endereco.CodigoMunicipio;
                    tomDest.Endereco.Uf               = tomOrigem.Endereco.Uf;
                    // The generic CEP is text and the provider CEP is an int. "01310100" is parsed
                    // to 1310100, which ConverteNfse pads back with D8. A CEP containing a hyphen
                    // or letters, such as "01310-100", makes Int32.Parse throw FormatException,
                    // and the whole conversion stops.
                    tomDest.Endereco.CepSpecified     = true;
                    tomDest.Endereco.Cep              = Int32.Parse(tomOrigem.Endereco.Cep);
                }
                if (tomOrigem.Contato != null)
                {
                    tomDest.Contato                   = new nfse_ellador.tcContato();
                    tomDest.Contato.Telefone          = tomOrigem.Contato.Telefone;
                    tomDest.Contato.Email             = tomOrigem.Contato.Email;
                }
                rpsDest.IntermediarioServico          = null; 
            }
            return envio;
        }

        public nfse_ellador.ConsultarLoteRpsEnvio ConverteConsultarLoteRpsEnvio(nfsetipos.ConsultarLoteRpsEnvio orig)
        {
            // Carries only the issuer and the protocol. The generic CpfCnpj item is used as the
            // provider Cnpj whatever its type.
            nfse_ellador.ConsultarLoteRpsEnvio envio = new nfse_ellador.ConsultarLoteRpsEnvio();
            envio.Prestador                       = new nfse_ellador.tcIdentificacaoPrestador();
            envio.Prestador.Cnpj                  = orig.Prestador.CpfCnpj.Item;
            envio.Prestador.InscricaoMunicipal    = orig.Prestador.InscricaoMunicipal;
            envio.Protocolo                       = orig.Protocolo;
            return envio;
        }

        public nfsetipos.ConsultarLoteRpsResposta ConverteConsultarLoteRpsResposta(nfse_ellador.ConsultarLoteRpsResposta orig)
        {
            nfsetipos.ConsultarLoteRpsResposta resposta = new nfsetipos.ConsultarLoteRpsResposta();
            // GetType is compared for the exact type, so the two branches below pick the provider
            // choice item: a message list or a list of NFS-e. An item of any other type matches
            // neither branch, and Situacao and Item stay as the constructor set them.
            if (orig.Item.GetType() == typeof(nfse_ellador.ListaMensagemRetorno))
            {
                // A message list means status 3, unless some message code is S50, which turns it
                // into 2. A single S50 anywhere in the list is enough. Example: messages E10 and
                // S50 give 2, while a lone E10 gives 3.
                resposta.Situacao            = 3;
                resposta.Item                = new nfsetipos.ListaMensagemRetorno();
                nfse_ellador.ListaMensagemRetorno msgOrig = (nfse_ellador.ListaMensagemRetorno)(orig.Item);
                nfsetipos.ListaMensagemRetorno     msg = (nfsetipos.ListaMensagemRetorno)(resposta.Item);
                // The generic message array keeps the provider order and length. An empty provider
                // list gives an empty generic list and status 3.
                msg.MensagemRetorno          = new nfsetipos.tcMensagemRetorno[msgOrig.MensagemRetorno.Length];
                for (int x = 0; x < msgOrig.MensagemRetorno.Length; x++)
                {
                    msg.MensagemRetorno[x] = new nfsetipos.tcMensagemRetorno();
                    msg.MensagemRetorno[x].Codigo    = msgOrig.MensagemRetorno[x].Codigo;
                    msg.MensagemRetorno[x].Mensagem  = msgOrig.MensagemRetorno[x].Mensagem;
                    msg.MensagemRetorno[x].Correcao  = msgOrig.MensagemRetorno[x].Correcao;
                    if (msg.MensagemRetorno[x].Codigo.Equals("S50")) resposta.Situacao = 2;
                }
            }
            // This is a separate if rather than an else-if. It runs only when the item is an NFS-e
            // list, and then sets status 4 and the converted notes.
            if (orig.Item.GetType() == typeof(nfse_ellador.ConsultarLoteRpsRespostaListaNfse))
            {
                resposta.Situacao            = 4;
                resposta.Item                = new nfsetipos.ConsultarLoteRpsRespostaListaNfse();
                // Every CompNfse of the provider list is converted, in the same order.
                nfse_ellador.ConsultarLoteRpsRespostaListaNfse lrOrig = (nfse_ellador.ConsultarLoteRpsRespostaListaNfse)orig.Item;
                nfsetipos.tcCompNfse[] compNfse = new nfsetipos.tcCompNfse[lrOrig.CompNfse.Length];
                for (int n = 0; n < compNfse.Length; n++)
                {
                compNfse[n] = new nfsetipos.tcCompNfse();
                compNfse[n].Nfse             = new nfsetipos.tcNfse();
                // Each generic NFS-e is tagged with versao "2.00". Its InfNfse is created here
                // because ConverteNfse fills an object that already exists.
                compNfse[n].Nfse.versao      = "2.00";
                compNfse[n].Nfse.InfNfse     = new nfsetipos.tcInfNfse();
                nfse_ellador.tcInfNfse anOrig = lrOrig.CompNfse[n].Nfse.InfNfse;
                nfsetipos.tcInfNfse     anDest = compNfse[n].Nfse.InfNfse;
                ConverteNfse(anOrig, anDest);
                }
                ((nfsetipos.ConsultarLoteRpsRespostaListaNfse)(resposta.Item)).CompNfse = compNfse;
            }
            return resposta;
        }

        public nfse_ellador.CancelarNfseEnvio ConverteCancelarNfseEnvio(nfsetipos.CancelarNfseEnvio orig)
        {
            // Copies the request id, issuer, municipality and NFS-e number. The generic CpfCnpj
            // item becomes the provider Cnpj.
            nfse_ellador.CancelarNfseEnvio envio              = new nfse_ellador.CancelarNfseEnvio();
            envio.Pedido                                       = new nfse_ellador.tcPedidoCancelamento();
            envio.Pedido.InfPedidoCancelamento                 = new nfse_ellador.tcInfPedidoCancelamento();
            envio.Pedido.InfPedidoCancelamento.id              = orig.Pedido.InfPedidoCancelamento.Id;
            envio.Pedido.InfPedidoCancelamento.IdentificacaoNfse = new nfse_ellador.tcIdentificacaoNfse();
            envio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Cnpj
                                                               = orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item;
            envio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal
                                                               = orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal;
            //Remove o ano de emissão do nº da nota
            envio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero  = retornaNumeroNfse(orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero);
            envio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio
                                                               = orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio;
            // The cancellation code is numeric in the generic type and text in the provider type,
            // so 2 is sent as "2".
            envio.Pedido.InfPedidoCancelamento.CodigoCancelamento = orig.Pedido.InfPedidoCancelamento.CodigoCancelamento.ToString();
            return envio;
        }

        public nfse_ellador.ConsultarNfseRpsEnvio ConverteConsultarNfseRpsEnvio(nfsetipos.ConsultarNfseRpsEnvio orig)
        {
            // Builds the RPS lookup from the issuer and the RPS identification. Series and type
            // pass through unchanged, while the number is normalized, so "0000123" is sent as
            // "123".
            nfse_ellador.ConsultarNfseRpsEnvio envio          = new nfse_ellador.ConsultarNfseRpsEnvio();
            envio.Prestador                                    = new nfse_ellador.tcIdentificacaoPrestador();
            envio.Prestador.Cnpj                               = orig.Prestador.CpfCnpj.Item;
            envio.Prestador.InscricaoMunicipal                 = orig.Prestador.InscricaoMunicipal;
            envio.IdentificacaoRps                             = new nfse_ellador.tcIdentificacaoRps();
            //Remove o ano da nota
            envio.IdentificacaoRps.Numero = retornaNumeroNfse(orig.IdentificacaoRps.Numero);
            envio.IdentificacaoRps.Serie                       = orig.IdentificacaoRps.Serie;
            envio.IdentificacaoRps.Tipo                        = orig.IdentificacaoRps.Tipo;
            return envio;
        }

        public nfse_ellador.ConsultarNfseEnvio ConverteConsultarNfseEnvio(nfsetipos.ConsultarNfseFaixaEnvio orig)
        {
            nfse_ellador.ConsultarNfseEnvio envio             = new nfse_ellador.ConsultarNfseEnvio();
            envio.Prestador                                  = new nfse_ellador.tcIdentificacaoPrestador();                  
            envio.Prestador.Cnpj                             = orig.Prestador.CpfCnpj.Item;
            envio.Prestador.InscricaoMunicipal               = orig.Prestador.InscricaoMunicipal;
            // Only the start of the generic range is carried, into the provider's single
            // NumeroNfse field; the end of the range is not read.
            envio.NumeroNfse = orig.Faixa.NumeroNfseInicial;
            return envio;
        }

        //Métodos
        public void BeltaroEnviarLoteRps(
            nfsetipos.BeltaroEnviarLoteRpsEnvio     envio, 
            string                               url, 
            X509Certificate2                     certificado, 
            ref string                           resposta)
        {
            // Converts and serializes the lot, signs it when a certificate is given, and transmits
            // it. The provider EnviarLoteRpsResposta element is stored in resposta as text,
            // without conversion to generic types.
            nfsecomum.Log.WriteLine("plugin_ellador BeltaroEnviarLoteRps " + VERSAO);
            nfse_ellador.EnviarLoteRpsEnvio envioConvertido = ConverteEnviarLoteRpsEnvio(envio.EnviarLoteRpsEnvio);
            // 512000 is only the initial capacity; the MemoryStream grows if the serialized lot is
            // larger.
            Stream sConvertido = new MemoryStream(512000);
            XmlSerializer xs   = new XmlSerializer(typeof(nfse_ellador.EnviarLoteRpsEnvio));
            xs.Serialize(sConvertido, envioConvertido);
            // The stream must be rewound after serializing. Serialize leaves the position at the
            // end, so Read would otherwise copy no bytes.
            sConvertido.Seek(0, System.IO.SeekOrigin.Begin);
            byte[] binConvertido = new byte[sConvertido.Length];
            sConvertido.Read(binConvertido, 0, (int)sConvertido.Length);
            string xmlConvertido = UTF8Encoding.UTF8.GetString(binConvertido);
            nfsecomum.Log.WriteLine("ENVIO convertido\r\n" + xmlConvertido); 
            XmlDocument doc      = new XmlDocument();
            // The text is loaded into an XmlDocument so that AssinaXML can add signatures to it.
            // Without a certificate, the document is not used again, and the unsigned text is what
            // goes out.
            doc.LoadXml(xmlConvertido);
            
            if (certificado != null)
            {
                nfsecomum.Log.WriteLine("certificado versao: " + certificado.Version);
                nfsecomum.Log.WriteLine("certificado expira: " + certificado.GetExpirationDateString());
                nfsecomum.Log.WriteLine("cetificado Serial:" + certificado.SerialNumber);
                nfsecomum.Log.WriteLine("certificado CNPJ: " + certificado.GetCertHashString());
                nfsecomum.Log.WriteLine("certificado CNPJ: " + certificado.GetCertHash());
                nfsecomum.Log.WriteLine("certificado CNPJ: " + certificado.GetName());
                nfsecomum.Log.WriteLine("certificado CNPJ: " + certificado.FriendlyName);
                nfsecomum.Log.WriteLine("certificado CNPJ: " + certificado.PublicKey.Key.LegalKeySizes.ToString());
                nfsecomum.Log.WriteLine("certificado PublicKey.Key: " + certificado.PublicKey.Key.ToString());
                //Assinar no InfRps e em LoteRps
                nfsecomum.AssinadorXml.AssinaXML(certificado, "InfRps", "id", null, ref doc);
                // LoteRps is signed second, after AssinaXML has processed the InfRps elements.
                // Both calls update the same doc through ref.
                nfsecomum.AssinadorXml.AssinaXML(certificado, "LoteRps", "id", null, ref doc);
                //Muda o xml para ser transmitido
                xmlConvertido = doc.OuterXml;
                nfsecomum.Log.WriteLine("xml assinado:\r\n" + xmlConvertido);
            }
            proxy_ellador_producao.EllaDorService proxy = new proxy_ellador_producao.EllaDorService();
            proxy.Url = url;
            if (url.StartsWith("https"))
                proxy.ClientCertificates.Add(certificado);
            nfsecomum.Log.WriteLine("Expect100Continue=" + ServicePointManager.Expect100Continue);
            // ServerCertificateValidationCallback is static, so this assignment applies to every
            // later HTTPS request in the process. That includes queries and cancellations, which
            // never set it themselves.
            ServicePointManager.ServerCertificateValidationCallback = ValidaCertificado;
            string respostaEspecifica = null;
            try
            {
                nfsecomum.Log.WriteLine(" NÃO USADO: TIPOS_PROXY 1");
                // A first failure of any kind is logged, and the send is repeated once in the
                // catch block. An exception from that second attempt is not caught and leaves this
                // method.
                respostaEspecifica = TransmiteHttps(xmlConvertido, url, certificado, "RecepcionarLoteRps", "EnviarLoteRpsResposta");
            }
            catch(Exception ex)
            {
                nfsecomum.Log.WriteLine("EX:" + ex.Message);
                nfsecomum.Log.WriteLine(" NÃO USADO: TIPOS_PROXY EX 2");
                respostaEspecifica = TransmiteHttps(xmlConvertido, url, certificado, "RecepcionarLoteRps", "EnviarLoteRpsResposta");
            }
            nfsecomum.Log.WriteLine("RESPOSTA\r\n" + respostaEspecifica);
            // A reply containing the text S06 anywhere triggers one more send of the same XML.
            // That reply replaces the previous one, whatever it contains.
            if (respostaEspecifica.Contains("S06"))
            {
                nfsecomum.Log.WriteLine(" NÃO USADO: TIPOS_PROXY EX 3");
                respostaEspecifica = TransmiteHttps(xmlConvertido, url, certificado, "RecepcionarLoteRps", "EnviarLoteRpsResposta");
                nfsecomum.Log.WriteLine("RESPOSTA\r\n" + respostaEspecifica);
            }
            resposta = respostaEspecifica;
        }

        /// <summary>
        /// Sends the lot and, when a protocol comes back, polls its status up to tentativas times,
        /// waiting intervalo seconds between polls. The loop ends early on status 3 or 4, and the
        /// full lot query is made then, or when the last poll gave no status. If no poll runs, or
        /// the status is still 1 or 2, an E99 "not yet processed" message is returned. When the
        /// send reply has no protocol, it is returned with its root renamed to the synchronous
        /// response tag.
        /// </summary>
        public void BeltaroEnviarLoteRpsSincrono(
            nfsetipos.BeltaroEnviarLoteRpsEnvio     envio, 
            string                               url, 
            X509Certificate2                     certificado, 
            int                                  tentativas,
            int                                  intervalo,
            ref string                           resposta)
        {
            BeltaroEnviarLoteRps(envio, url, certificado, ref resposta);
            if (resposta.Contains("<Protocolo>"))
            {
                // 11 is the length of "<Protocolo>", so ini points at the first character of its
                // content. Example: the tag at index 40 gives ini 51, and with "</Protocolo>" at
                // 60 the protocol is the 9 characters between them. Only the first protocol
                // element is used.
                int ini = resposta.IndexOf("<Protocolo>") + 11;
                int fim = resposta.IndexOf("</Protocolo>");
                string protocolo = resposta.Substring(ini, fim - ini);
                nfsetipos.BeltaroConsultarLoteRpsEnvio consulta = new nfsetipos.BeltaroConsultarLoteRpsEnvio();
                consulta.ConsultarLoteRpsEnvio = new nfsetipos.ConsultarLoteRpsEnvio();
                consulta.ConsultarLoteRpsEnvio.Prestador                    = new nfsetipos.tcIdentificacaoPrestador();
                consulta.ConsultarLoteRpsEnvio.Prestador.CpfCnpj            = new nfsetipos.tcCpfCnpj();
                // The lot query reuses the issuer identity of the lot just sent, so the polling
                // and the final query are made for the same CNPJ and municipal registration.
                consulta.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item       = envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item; 
                consulta.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.ItemElementName
                                                                            = envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.ItemElementName;  
                consulta.ConsultarLoteRpsEnvio.Prestador.InscricaoMunicipal = envio.EnviarLoteRpsEnvio.LoteRps.InscricaoMunicipal;
                consulta.ConsultarLoteRpsEnvio.Protocolo                    = protocolo;
                string situacao = "1";
                // Polls at most tentativas times. Example: tentativas 3 and intervalo 5 give up to
                // three status queries. A 5-second pause follows each query that did not report 3
                // or 4, including the last one, so there can be up to 15 seconds of waiting.
                for (int x = 0; x < tentativas; x++)
                {
                    ConsultarSituacao(consulta, url, certificado, ref resposta);
                    // 10 is the length of "<Situacao>". A reply without the tag (a fault or a
                    // message list) leaves the status unknown: polling goes on, and if it stays
                    // unknown the lot query below gives the answer.
                    ini = resposta.IndexOf("<Situacao>") + 10;
                    fim = resposta.IndexOf("</Situacao>");
                    situacao = (fim < 0) ? "" : resposta.Substring(ini, fim - ini);
                    nfsecomum.Log.WriteLine("Situacao: " + situacao);
                    if (situacao.Equals("3") || situacao.Equals("4"))
                        break;
                    Thread.Sleep(intervalo * 1000);
                }
                // The E99 reply uses the EnviarLoteRpsResposta root, not the synchronous tag that
                // the branch without a protocol produces.
                if (situacao.Equals("1") || situacao.Equals("2"))
                {
                    resposta = "<EnviarLoteRpsResposta><ListaMensagemRetorno><MensagemRetorno><Codigo>E99</Codigo><Mensagem>O lote ainda não foi processado</Mensagem><Correcao>Consulte o lote novamente mais tarde</Correcao></MensagemRetorno></ListaMensagemRetorno></EnviarLoteRpsResposta>";
                    return;
                }
                // The final answer is the converted generic lot query, which overwrites the status
                // reply held in resposta.
                BeltaroConsultarLoteRps(consulta, url, certificado, ref resposta);
            }
            else
            {
                // String.Replace renames every occurrence, so both the opening and the closing
                // root tags change, along with any other text that contains the name.
                resposta = resposta.Replace("EnviarLoteRpsResposta", "EnviarLoteRpsSincronoResposta");
                return;                        
            }
        }

        public void BeltaroConsultarLoteRps(
            nfsetipos.BeltaroConsultarLoteRpsEnvio  envio,
            string                               url, 
            X509Certificate2                     certificado, 
            ref string                           resposta)
        {
            nfsecomum.Log.WriteLine("plugin_ellador BeltaroConsultarLoteRps " + VERSAO);
            // Converts the query, sends it as ConsultarLoteRps and repairs the reply text. It then
            // deserializes the reply as the provider response, converts that to the generic
            // response, and returns the generic XML in resposta.
            nfse_ellador.ConsultarLoteRpsEnvio consultaConvertida = ConverteConsultarLoteRpsEnvio(envio.ConsultarLoteRpsEnvio);
            Stream sConvertido = new MemoryStream(512000);
            XmlSerializer xs   = new XmlSerializer(typeof(nfse_ellador.ConsultarLoteRpsEnvio));
            xs.Serialize(sConvertido, consultaConvertida);
            sConvertido.Seek(0, System.IO.SeekOrigin.Begin);
            byte[] binConvertido = new byte[sConvertido.Length];
            sConvertido.Read(binConvertido, 0, (int)sConvertido.Length);
            string xmlConvertido = UTF8Encoding.UTF8.GetString(binConvertido);
            nfsecomum.Log.WriteLine("ENVIO convertido\r\n" + xmlConvertido);
            proxy_ellador_producao.EllaDorService proxy = new proxy_ellador_producao.EllaDorService();
            proxy.Url = url;
            if (url.StartsWith("https"))
                proxy.ClientCertificates.Add(certificado);            
            // Queries are sent unsigned; the certificate is used only as the TLS client
            // certificate.
            string respostaEspecifica = TransmiteHttps(xmlConvertido, url, certificado, "ConsultarLoteRps", "ConsultarLoteRpsResposta");
            // A bare provider root gets the same namespace that the rebuilt roots below use. An
            // empty self-closing ListaMensagemRetorno is removed before the checks below look for
            // messages. Only an exact "<ConsultarLoteRpsResposta>" without attributes is matched.
            respostaEspecifica = respostaEspecifica.Replace("<ConsultarLoteRpsResposta>", "<ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd\">").Replace("<ListaMensagemRetorno />", "");
            nfsecomum.Log.WriteLine("Resposta\r\n" + respostaEspecifica); 
            //Converto para resposta genérica
            if (respostaEspecifica.Contains("<Codigo>S50</Codigo>"))
            {
                // When an S50 code is present, the answer is built directly as generic XML with
                // Situacao 2 and the provider message list, and deserialization is skipped. The
                // namespace declaration on the list is stripped so that the list takes the one
                // from the new root. If no ListaMensagemRetorno element exists, processing
                // continues below.
                XmlDocument doc   = new XmlDocument();
                doc.LoadXml(respostaEspecifica);
                XmlNodeList nlmr  = doc.GetElementsByTagName("ListaMensagemRetorno", "*");
                if (nlmr != null && nlmr.Count > 0)
                {
                    resposta      = "<ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd\"><Situacao>2</Situacao>"
                                  + nlmr[0].OuterXml.Replace(" xmlns=\"http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd\"", "")
                                  + "</ConsultarLoteRpsResposta>";
                    return; 
                }
            }
            // When messages exist, everything before ListaMensagemRetorno is discarded and the
            // namespaced root is rebuilt. This keeps only the message list as the choice item. The
            // check inicio > 0 works because the root tag always precedes the list.
            if (respostaEspecifica.Contains("<Mensagem>"))
            {
                int inicio  = respostaEspecifica.IndexOf("<ListaMensagemRetorno>");
                if (inicio > 0)
                {
                    respostaEspecifica  = "<ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd\">"
                                          + respostaEspecifica.Substring(inicio);
                }
            }
            // A fresh stream holds the repaired text as UTF-8 bytes and is rewound so that
            // Deserialize reads from the start.
            sConvertido                 = new MemoryStream(512000);
            binConvertido               = UTF8Encoding.UTF8.GetBytes(respostaEspecifica);
            sConvertido.Write(binConvertido, 0, binConvertido.Length);
            sConvertido.Seek(0, SeekOrigin.Begin);
            // Deserialize throws InvalidOperationException if the repaired text does not match the
            // provider response type, and that exception reaches the caller.
            XmlSerializer xd            = new XmlSerializer(typeof(nfse_ellador.ConsultarLoteRpsResposta));
            nfse_ellador.ConsultarLoteRpsResposta consultaEspecifica 
                                        = (nfse_ellador.ConsultarLoteRpsResposta)xd.Deserialize(sConvertido);
            // ConverteConsultarLoteRpsResposta sets Situacao to 3 or 4 (2 when S50 is present) and
            // copies either the messages or the NFS-e into generic types.
            nfsetipos.ConsultarLoteRpsResposta consultaDestino
                                        = ConverteConsultarLoteRpsResposta(consultaEspecifica);
            sConvertido                 = new MemoryStream(512000);
            // The generic response is serialized with the same rewind-and-read steps used for
            // requests, and the resulting text is what the caller receives.
            xs                          = new XmlSerializer(typeof(nfsetipos.ConsultarLoteRpsResposta));
            xs.Serialize(sConvertido, consultaDestino);
            sConvertido.Seek(0, System.IO.SeekOrigin.Begin);
            binConvertido               = new byte[sConvertido.Length];
            sConvertido.Read(binConvertido, 0, (int)sConvertido.Length);
            resposta                    = UTF8Encoding.UTF8.GetString(binConvertido);        
        }

        public void BeltaroCancelarNfse(
            nfsetipos.BeltaroCancelarNfseEnvio      envio, 
            string                               url, 
            X509Certificate2                     certificado, 
            ref string                           resposta)
        {
            nfsecomum.Log.WriteLine("plugin_ellador BeltaroCancelarNfse " + VERSAO);
            // Converts the cancel request, signs InfPedidoCancelamento whether or not a
            // certificate was given, sends it as CancelarNfse, and turns the reply into generic
            // XML.
            nfse_ellador.CancelarNfseEnvio envioConvertido = ConverteCancelarNfseEnvio(envio.CancelarNfseEnvio);
            Stream sConvertido = new MemoryStream(512000);
            XmlSerializer xs   = new XmlSerializer(typeof(nfse_ellador.CancelarNfseEnvio));
            xs.Serialize(sConvertido, envioConvertido);
            sConvertido.Seek(0, System.IO.SeekOrigin.Begin);
            byte[] binConvertido = new byte[sConvertido.Length];
            sConvertido.Read(binConvertido, 0, (int)sConvertido.Length);
            string xmlConvertido = UTF8Encoding.UTF8.GetString(binConvertido);
            nfsecomum.Log.WriteLine("ENVIO convertido\r\n" + xmlConvertido);                       
            XmlDocument doc      = new XmlDocument();
            doc.LoadXml(xmlConvertido);
            //Assinar no InfPedidoCancelamento
            nfsecomum.AssinadorXml.AssinaXML(certificado, "InfPedidoCancelamento", "id", null, ref doc);
            // The transmitted text is taken from the document after signing, so the signature is
            // part of what is sent.
            xmlConvertido        = doc.OuterXml;
            proxy_ellador_producao.EllaDorService proxy = new proxy_ellador_producao.EllaDorService();
            proxy.Url            = url;
            if (url.StartsWith("https"))
                proxy.ClientCertificates.Add(certificado);
            string respostaEspecifica = TransmiteHttps(xmlConvertido, url, certificado, "CancelarNfse", "CancelarNfseResposta");
            nfsecomum.Log.WriteLine("RESPOSTA\r\n" + respostaEspecifica);
            // RetornoCancelarNfse rewrites a confirmation into generic CancelarNfseResposta XML.
            // Any other reply, such as a message list, passes through unchanged.
            resposta             = RetornoCancelarNfse(respostaEspecifica);//ISS Intel devolve conteúdo gerado internamente 
        }

        public void BeltaroConsultarNfse(
            nfsetipos.BeltaroConsultarNfseEnvio     envio, 
            string                               url, 
            X509Certificate2                     certificado, 
            ref string                           resposta)
        {
            nfsecomum.Log.WriteLine("plugin_ellador BeltaroConsultarNfse " + VERSAO);
            // Queries NFS-e by the start of the range and returns the provider
            // ConsultarNfseResposta element as text, with no conversion to generic types.
            nfse_ellador.ConsultarNfseEnvio envioConvertido = ConverteConsultarNfseEnvio(envio.ConsultarNfseFaixaEnvio);
            Stream sConvertido                  = new MemoryStream(512000);
            XmlSerializer xs                    = new XmlSerializer(typeof(nfse_ellador.ConsultarNfseEnvio));
            xs.Serialize(sConvertido, envioConvertido);
            sConvertido.Seek(0, System.IO.SeekOrigin.Begin);
            byte[] binConvertido                = new byte[sConvertido.Length];
            sConvertido.Read(binConvertido, 0, (int)sConvertido.Length);
            string xmlConvertido                = UTF8Encoding.UTF8.GetString(binConvertido);
            nfsecomum.Log.WriteLine("ENVIO convertido\r\n" + xmlConvertido);                               
            proxy_ellador_producao.EllaDorService proxy= new proxy_ellador_producao.EllaDorService();
            proxy.Url                           = url;
            if (url.StartsWith("https"))
                proxy.ClientCertificates.Add(certificado);
            string respostaEspecifica = TransmiteHttps(xmlConvertido, url, certificado, "ConsultarNfse", "ConsultarNfseResposta");
            nfsecomum.Log.WriteLine("RESPOSTA\r\n" + respostaEspecifica);  
            resposta                            = respostaEspecifica;
        }

        public void BeltaroConsultarNfseRps(
            nfsetipos.BeltaroConsultarNfseRpsEnvio  envio, 
            string                               url, 
            X509Certificate2                     certificado, 
            ref string                           resposta)
        {
            nfsecomum.Log.WriteLine("plugin_ellador BeltaroConsultarNfseRps " + VERSAO);
            // Queries the NFS-e of one RPS and returns the provider ConsultarNfseRpsResposta
            // element unconverted. The operation name sent is ConsultarNfsePorRps, while the
            // response element searched for is ConsultarNfseRpsResposta.
            nfse_ellador.ConsultarNfseRpsEnvio envioConvertido = ConverteConsultarNfseRpsEnvio(envio.ConsultarNfseRpsEnvio);
            Stream sConvertido                  = new MemoryStream(512000);
            XmlSerializer xs                    = new XmlSerializer(typeof(nfse_ellador.ConsultarNfseRpsEnvio));
            xs.Serialize(sConvertido, envioConvertido);
            sConvertido.Seek(0, System.IO.SeekOrigin.Begin);
            byte[] binConvertido                = new byte[sConvertido.Length];
            sConvertido.Read(binConvertido, 0, (int)sConvertido.Length);
            string xmlConvertido                = UTF8Encoding.UTF8.GetString(binConvertido);
            nfsecomum.Log.WriteLine("ENVIO convertido\r\n" + xmlConvertido);      
            proxy_ellador_producao.EllaDorService proxy= new proxy_ellador_producao.EllaDorService();
            proxy.Url                           = url;
            if (url.StartsWith("https"))
                proxy.ClientCertificates.Add(certificado);
            string respostaEspecifica = TransmiteHttps(xmlConvertido, url, certificado, "ConsultarNfsePorRps", "ConsultarNfseRpsResposta");
            nfsecomum.Log.WriteLine("RESPOSTA\r\n" + respostaEspecifica);
            resposta                            = respostaEspecifica;
        }

        private void ConsultarSituacao(
            nfsetipos.BeltaroConsultarLoteRpsEnvio      envio,
            string                                   url, 
            X509Certificate2                         certificado, 
            ref string                               resposta)
        {
            // Asks for the status of a lot by protocol, reusing the issuer and protocol of a
            // lot-query input. The reply stays as provider text in resposta, and
            // BeltaroEnviarLoteRpsSincrono reads Situacao from it by string search.
            nfse_ellador.ConsultarSituacaoLoteRpsEnvio situacao = new nfse_ellador.ConsultarSituacaoLoteRpsEnvio();
            situacao.Prestador                       = new nfse_ellador.tcIdentificacaoPrestador();
            situacao.Prestador.Cnpj                  = envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item;
            situacao.Prestador.InscricaoMunicipal    = envio.ConsultarLoteRpsEnvio.Prestador.InscricaoMunicipal;
            situacao.Protocolo                       = envio.ConsultarLoteRpsEnvio.Protocolo;
            Stream sConvertido                       = new MemoryStream(512000);
            XmlSerializer xs                         = new XmlSerializer(typeof(nfse_ellador.ConsultarSituacaoLoteRpsEnvio));
            xs.Serialize(sConvertido, situacao);
            sConvertido.Seek(0, System.IO.SeekOrigin.Begin);
            byte[] binConvertido                     = new byte[sConvertido.Length];
            sConvertido.Read(binConvertido, 0, (int)sConvertido.Length);
            string xmlConvertido                     = UTF8Encoding.UTF8.GetString(binConvertido);
            nfsecomum.Log.WriteLine("ENVIO CONSULTA SITUACAO\r\n" + xmlConvertido);
            proxy_ellador_producao.EllaDorService proxy = new proxy_ellador_producao.EllaDorService();
            proxy.Url = url;
            if (url.StartsWith("https"))
                proxy.ClientCertificates.Add(certificado);
            resposta = TransmiteHttps(xmlConvertido,
                                              url,
                                              certificado,
                                              "ConsultarSituacaoLoteRps",
                                              "ConsultarSituacaoLoteRpsResposta");
            nfsecomum.Log.WriteLine("RESPOSTA CONSULTA SITUACAO\r\n" + resposta);            
        }

        public string TransmiteHttps(
            string               xml, 
            string               url, 
            X509Certificate2     certificado, 
            string               operacao,
            string               TagResposta)
        {
            // The urn prefix of the envelope gets "urn:EllaDorHomologacao" when the URL contains
            // "treino", as the training URL from RetornaURLs does, and "urn:EllaDor" otherwise.
            string serviceName= url.Contains("treino") ? "EllaDorHomologacao" : "EllaDor";
            // The request XML is inserted as text between tags named after the operation, inside
            // the body of a SOAP 1.1 envelope.
            string soapMsg    = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:urn=\"urn:" 
                              + serviceName + "\"><soapenv:Body><" + operacao + ">" + xml + "</" + operacao + "></soapenv:Body></soapenv:Envelope>";
            nfsecomum.Log.WriteLine(soapMsg);
            HttpWebRequest reqSoap;
            Stream sendStream;
            byte[] bytes;
            reqSoap = (HttpWebRequest)WebRequest.Create(url);
            reqSoap.ClientCertificates.Add(certificado);
            reqSoap.Method = "POST";
            if (url.Contains("jardim"))
            {
                reqSoap.ContentType = "application/soap+xml;charset=UTF-8;action=\"https://jardim-ms.treino-ellador.com.br/webservices/abrasf/api/RecepcionarLoteRps\"";
            }
            else
            {
                reqSoap.Headers.Add("SOAPAction", "\"" + url + "/" + operacao + "\"");
                reqSoap.ContentType = "text/xml";
            }
            nfsecomum.Log.WriteLine("teste1");
            // ContentLength counts UTF-8 bytes, not characters. A message with one "ç" is one byte
            // longer than its character count.
            reqSoap.ContentLength = Encoding.UTF8.GetByteCount(soapMsg);
            sendStream = reqSoap.GetRequestStream();
            bytes = Encoding.UTF8.GetBytes(soapMsg);
            sendStream.Write(bytes, 0, bytes.Length);
            sendStream.Close();
            // GetResponse throws WebException for an HTTP error status, and callers see that
            // exception. Only a <Fault> element delivered with a success status reaches the check
            // below.
            WebResponse retornoEnvio = reqSoap.GetResponse();
            // The reply is read whole. Every "ii:" prefix is removed and lowercase codigo,
            // mensagem and correcao tags are capitalized. The tag lookups here and the later
            // deserialization of lot queries then see plain names.
            StreamReader sr = new StreamReader(retornoEnvio.GetResponseStream());
            nfsecomum.Log.WriteLine("teste2");
            //Trata retorno
            string retorno = sr.ReadToEnd().Replace("ii:", "")
                                           .Replace("<mensagem>", "<Mensagem>")
                                           .Replace("</mensagem>", "</Mensagem>")
                                           .Replace("<codigo>", "<Codigo>")
                                           .Replace("</codigo>", "</Codigo>")
                                           .Replace("<correcao>", "<Correcao>")
                                           .Replace("</correcao>", "</Correcao>");
            retornoEnvio.Close();
            nfsecomum.Log.WriteLine("teste3:" + retorno);
            retorno = FunGenericas.retiraQuebraLinha(retorno);
            //Testar se deu erro
            XmlDocument doc = new XmlDocument();
            // LoadXml throws XmlException if the normalized reply is not well-formed, and that
            // exception reaches the caller.
            doc.LoadXml(retorno);
            // A reply with a <Fault> element whose Code, Reason and Detail are all present becomes
            // a message list under TagResposta, using the first match of each in document order. A
            // <Fault> element that lacks any of the three falls through to the response lookup
            // below.
            if (retorno.Contains("<Fault>"))
            {
                XmlNodeList code = doc.GetElementsByTagName("Code", "*");
                XmlNodeList reason = doc.GetElementsByTagName("Reason", "*");
                XmlNodeList detail = doc.GetElementsByTagName("Detail", "*");
                if (code != null && code.Count > 0 && reason != null && reason.Count > 0 && detail != null && detail.Count > 0)
                {
                    // SecurityElement.Escape replaces <, >, &, quotes and apostrophes, so the
                    // reply text stays element content in the XML built here. For example, Reason
                    // "a<b" becomes "a&lt;b".
                    return "<" + TagResposta + "><ListaMensagemRetorno><MensagemRetorno><Codigo>"
                           + System.Security.SecurityElement.Escape(code[0].InnerText) + "</Codigo><Mensagem>"
                           + System.Security.SecurityElement.Escape(reason[0].InnerText) + "</Mensagem><Correcao>"
                           + System.Security.SecurityElement.Escape(detail[0].InnerText) + "</Correcao></MensagemRetorno></ListaMensagemRetorno></" + TagResposta + ">";
                }
            }
            nfsecomum.Log.WriteLine("teste4:" + retorno);
            // Searches for TagResposta in any namespace and returns the outer XML of the first
            // match, which drops the envelope and body. The outermost element of that name comes
            // first in document order.
            XmlNodeList nlxml = doc.GetElementsByTagName(TagResposta, "*");
            nfsecomum.Log.WriteLine("teste5:" + retorno);
            return nlxml[0].OuterXml;                                                                    
        }

        public System.Security.Cryptography.X509Certificates.X509Certificate2 carregarCertificado(string serialNumber)
        {
            // Only the part before the first ';' is logged, so for a file reference the password
            // after it does not reach the log.
            nfsecomum.Log.WriteLine("Carrega windows certificado: " + (serialNumber == null ? null : serialNumber.Split(';')[0]));
            X509Certificate2 retorno  = null;
            X509Certificate2Collection certs = null;
            X509Store our509store       = null;
            
            // A value that does not start with a backslash is a serial number looked up in the
            // certificate store. A value that starts with one is read as "path;password" of a
            // certificate file.
            if (!serialNumber.StartsWith("\\"))
            {

                nfsecomum.Log.WriteLine("1");

                nfsecomum.Log.WriteLine("StoreLocation.CurrentUser:" + StoreLocation.CurrentUser.GetType().FullName);
                nfsecomum.Log.WriteLine("StoreLocation.CurrentUser:" + StoreLocation.CurrentUser.GetTypeCode().GetType().ContainsGenericParameters);
                
                nfsecomum.Log.WriteLine("StoreName.My:" + StoreName.My);
                // The search uses the LocalMachine personal store; the CurrentUser values above
                // are only logged, not searched.
                our509store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                our509store.Open(OpenFlags.ReadOnly);
                certs = our509store.Certificates;

                nfsecomum.Log.WriteLine(certs.Count + ", certificado(s) encontrado(s) instalado(s) no windows!");
                
                foreach (X509Certificate2 c in certs)
                {
                    nfsecomum.Log.WriteLine("c.SerialNumber: 1");
                    // Serial numbers are compared after trimming and upper-casing both sides, so
                    // "0a1b" matches "0A1B". The first match wins.
                    if (c.SerialNumber.Trim().ToUpper().Equals(serialNumber.Trim().ToUpper()))
                    {
                        retorno = c;
                        nfsecomum.Log.WriteLine("Certificado windows encontrado: "+retorno.Subject);
                        break;
                    }
                }
                our509store.Close();
            }
            else
            {
                certs = new X509Certificate2Collection();
                // Splitting on ';' gives the file path in par[0] and the password in par[1]. A
                // value with no ';' makes par[1] throw IndexOutOfRangeException.
                string[] par  = serialNumber.Split(';');
                // PersistKeySet keeps the imported private key persisted instead of removed when
                // the certificate object is released. The first certificate of the file is
                // returned.
                certs.Import(par[0], par[1], X509KeyStorageFlags.PersistKeySet);
                if (certs.Count > 0)
                {
                    retorno = certs[0];
                }
            }
            // Returns null when no certificate matched or the file held none; the caller gets no
            // exception in that case.
            if (retorno == null)
            {
                nfsecomum.Log.WriteLine("Certificado windows não encontrado");
            }
            
            return retorno;
        }

        private string RetornoCancelarNfse(string orig)
        {
            // Recognizes a confirmation by any element named Cancelamento in any namespace.
            XmlDocument doc     = new XmlDocument();
            doc.LoadXml(orig);
            XmlNodeList confirm = doc.GetElementsByTagName("Cancelamento", "*");
            if (confirm != null && confirm.Count > 0)
            {
                // Each value is taken from the first element of that name in document order, so
                // each of these elements must be present. If the reply holds several Numero
                // elements, the first one is used.
                XmlNodeList numNfse = doc.GetElementsByTagName("Numero", "*");
                XmlNodeList cnpj    = doc.GetElementsByTagName("Cnpj", "*");
                XmlNodeList imPrest = doc.GetElementsByTagName("InscricaoMunicipal", "*");
                XmlNodeList codMun  = doc.GetElementsByTagName("CodigoMunicipio", "*");
                XmlNodeList dhCanc  = doc.GetElementsByTagName("DataHora", "*");
                // The generic reply always reports CodigoCancelamento 2, an empty Cpf next to the
                // Cnpj, and an empty message list. The other values are the provider InnerText as
                // read above.
                return "<CancelarNfseResposta><RetCancelamento><NfseCancelamento><Confirmacao><Pedido><InfPedidoCancelamento><IdentificacaoNfse><Numero>" 
                     +  numNfse[0].InnerText + 
                     "</Numero><CpfCnpj><Cpf/><Cnpj>" 
                     + cnpj[0].InnerText  +
                     "</Cnpj></CpfCnpj><InscricaoMunicipal>" 
                     + imPrest[0].InnerText +
                     "</InscricaoMunicipal><CodigoMunicipio>" 
                     + codMun[0].InnerText + 
                     "</CodigoMunicipio></IdentificacaoNfse><CodigoCancelamento>2</CodigoCancelamento></InfPedidoCancelamento></Pedido><DataHora>" 
                     + dhCanc[0].InnerText + 
                     "</DataHora></Confirmacao></NfseCancelamento></RetCancelamento><ListaMensagemRetorno></ListaMensagemRetorno></CancelarNfseResposta>";
            }
            else
            {
                // Anything without Cancelamento, such as a message list built by TransmiteHttps,
                // is returned unchanged.
                return orig;
            }
        }
    }
}
