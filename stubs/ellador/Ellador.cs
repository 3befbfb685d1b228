// Stand-in for the provider's NFS-e web service, which can't be had: a small working replacement on
// HttpListener at http://127.0.0.1:PORT/ (any path). The registered companies come from
// prestadores.xml beside the program; lots, notes and cancellations live in memory, and every answer
// is computed from the requests. Usage: ellador.exe PORT [SECONDS], where a lot is processed SECONDS
// after its receipt (default 0: at once).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace ellador
{
    public class Ellador
    {
        class Lote
        {
            public string Protocolo, NumeroLote, Cnpj;
            public XElement LoteRps;
            public DateTime Recebimento;
            public bool Processado;
            public List<XElement> Erros = new List<XElement>();
            public List<Nota> Notas = new List<Nota>();
        }

        class Nota
        {
            public string Numero, Cnpj, InscricaoMunicipal, Rps;
            public XElement Nfse, CodigoMunicipio, Cancelamento;
        }

        readonly Dictionary<string, XElement> prestadores;
        readonly int atraso;
        readonly List<Lote> lotes = new List<Lote>();
        readonly List<Nota> notas = new List<Nota>();
        readonly object trava = new object();

        public static void Main(string[] args)
        {
            new Ellador(args.Length > 1 ? int.Parse(args[1]) : 0).Inicia(int.Parse(args[0]));
            Console.WriteLine("ellador: ouvindo em http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public Ellador(int atraso)
        {
            this.atraso = atraso;
            prestadores = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "prestadores.xml"))
                                   .Root.Elements("Prestador").ToDictionary(p => (string)p.Element("Cnpj"));
        }

        public HttpListener Inicia(int porta)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + porta + "/");
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext contexto;
                    try { contexto = listener.GetContext(); }
                    catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Atende(contexto));
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        void Atende(HttpListenerContext contexto)
        {
            string pedido = new StreamReader(contexto.Request.InputStream, Encoding.UTF8).ReadToEnd();
            byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://www.w3.org/2003/05/soap-envelope\"><soap:Body>"
                                                 + Responde(pedido) + "</soap:Body></soap:Envelope>");
            contexto.Response.ContentType = "application/soap+xml; charset=utf-8";
            contexto.Response.ContentLength64 = bytes.Length;
            contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
            contexto.Response.Close();
        }

        /// <summary>
        /// Reads a SOAP 1.1 or 1.2 request by local names (the operation is the Body's first element,
        /// the request its first element child) and gives the content of the answer's Body.
        /// </summary>
        public virtual string Responde(string texto)
        {
            XmlDocument envelope = new XmlDocument { PreserveWhitespace = true };
            XmlElement operacao, pedido;
            try
            {
                // The plug-in leaves the request's own XML declaration inside the Body.
                envelope.LoadXml(Regex.Replace(texto.Replace("\uFEFF", ""), @"<\?xml[^>]*\?>", ""));
                XmlElement corpo = envelope.DocumentElement.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "Body");
                operacao = corpo.ChildNodes.OfType<XmlElement>().First();
                pedido = operacao.ChildNodes.OfType<XmlElement>().First();
            }
            catch (Exception ex)
            {
                return Falha("Pedido ilegível", ex.Message);
            }
            XElement req = SemNamespace(XElement.Parse(pedido.OuterXml));
            XElement resposta;
            lock (trava)
            {
                ProcessaLotes();
                try
                {
                    switch (operacao.LocalName)
                    {
                        case "RecepcionarLoteRps": resposta = RecepcionarLoteRps(pedido, req); break;
                        case "ConsultarSituacaoLoteRps": resposta = ConsultarSituacaoLoteRps(req); break;
                        case "ConsultarLoteRps": resposta = ConsultarLoteRps(req); break;
                        case "CancelarNfse": resposta = CancelarNfse(pedido, req); break;
                        case "ConsultarNfse": resposta = ConsultarNfse(req); break;
                        case "ConsultarNfsePorRps": resposta = ConsultarNfsePorRps(req); break;
                        default: return Falha("Operação desconhecida", operacao.LocalName);
                    }
                }
                catch (Exception ex)
                {
                    return Falha("Pedido ilegível", ex.Message);
                }
            }
            return new XElement(operacao.LocalName + "Response", resposta).ToString(SaveOptions.DisableFormatting);
        }

        static string Falha(string motivo, string detalhe)
        {
            return new XElement("Fault", new XElement("Code", "Sender"), new XElement("Reason", motivo), new XElement("Detail", detalhe))
                   .ToString(SaveOptions.DisableFormatting);
        }

        static XElement SemNamespace(XElement e)
        {
            return new XElement(e.Name.LocalName,
                                e.Attributes().Where(a => !a.IsNamespaceDeclaration).Select(a => new XAttribute(a.Name.LocalName, a.Value)),
                                e.Nodes().Select(n => n is XElement ? SemNamespace((XElement)n) : n));
        }

        static string V(XElement e, params string[] caminho)
        {
            foreach (string nome in caminho)
                e = e == null ? null : e.Element(nome);
            return e == null ? null : e.Value.Trim();
        }

        static decimal D(XElement e, string nome)
        {
            string v = V(e, nome);
            return string.IsNullOrEmpty(v) ? 0 : XmlConvert.ToDecimal(v);
        }

        static string Data(DateTime d)
        {
            return d.ToString("yyyy-MM-dd'T'HH:mm:ss");
        }

        static XElement Mensagens(string raiz, string codigo, string mensagem, string correcao)
        {
            return new XElement(raiz, new XElement("ListaMensagemRetorno", Mensagem(codigo, mensagem, correcao)));
        }

        static XElement Mensagem(string codigo, string mensagem, string correcao)
        {
            return new XElement("MensagemRetorno", new XElement("Codigo", codigo), new XElement("Mensagem", mensagem), new XElement("Correcao", correcao));
        }

        static string ChaveRps(XElement identificacao)
        {
            return V(identificacao, "Numero") + "|" + V(identificacao, "Serie") + "|" + V(identificacao, "Tipo");
        }

        /// <summary>
        /// Every XML signature of the request, checked with the certificate in its KeyInfo.
        /// </summary>
        static bool AssinaturasValidas(XmlElement pedido)
        {
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(pedido.OuterXml);
            foreach (XmlElement assinatura in doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl))
            {
                SignedXml signedXml = new SignedXml(doc);
                signedXml.LoadXml(assinatura);
                try
                {
                    if (!signedXml.CheckSignature())
                        return false;
                }
                catch (CryptographicException)
                {
                    return false;
                }
            }
            return true;
        }

        XElement RecepcionarLoteRps(XmlElement pedido, XElement req)
        {
            XElement loteRps = req.Element("LoteRps");
            if (loteRps == null)
                return Mensagens("EnviarLoteRpsResposta", "E01", "Lote ilegível", "Envie o lote em LoteRps");
            if (!AssinaturasValidas(pedido))
                return Mensagens("EnviarLoteRpsResposta", "E02", "Assinatura inválida", "Assine o lote e os RPS com o certificado da empresa");
            XElement prestador;
            if (!prestadores.TryGetValue(V(loteRps, "Cnpj") ?? "", out prestador) || V(prestador, "InscricaoMunicipal") != V(loteRps, "InscricaoMunicipal"))
                return Mensagens("EnviarLoteRpsResposta", "E03", "Prestador não cadastrado", "Informe o CNPJ e a inscrição municipal de um prestador cadastrado");
            Lote lote = new Lote { Protocolo = (lotes.Count + 1).ToString(), NumeroLote = V(loteRps, "NumeroLote"), Cnpj = V(loteRps, "Cnpj"),
                                   LoteRps = loteRps, Recebimento = DateTime.Now };
            lotes.Add(lote);
            ProcessaLotes();
            return new XElement("EnviarLoteRpsResposta", new XElement("NumeroLote", lote.NumeroLote),
                                new XElement("DataRecebimento", Data(lote.Recebimento)), new XElement("Protocolo", lote.Protocolo));
        }

        void ProcessaLotes()
        {
            foreach (Lote lote in lotes.Where(l => !l.Processado && DateTime.Now >= l.Recebimento.AddSeconds(atraso)))
            {
                lote.Processado = true;
                List<XElement> rps = lote.LoteRps.Descendants("InfRps").ToList();
                if ((int)lote.LoteRps.Element("QuantidadeRps") != rps.Count)
                    lote.Erros.Add(Mensagem("E04", "QuantidadeRps difere do número de RPS do lote", "Informe em QuantidadeRps o número de RPS enviados"));
                foreach (XElement r in rps.Where(r => notas.Any(n => n.Cnpj == lote.Cnpj && n.Rps == ChaveRps(r.Element("IdentificacaoRps")))))
                    lote.Erros.Add(Mensagem("E05", "RPS " + V(r, "IdentificacaoRps", "Numero") + " já convertido em NFS-e", "Envie somente RPS ainda não convertidos"));
                if (lote.Erros.Count > 0)
                    continue;
                foreach (XElement r in rps)
                {
                    Nota nota = GeraNota(prestadores[lote.Cnpj], r);
                    notas.Add(nota);
                    lote.Notas.Add(nota);
                }
            }
        }

        Nota GeraNota(XElement prestador, XElement rps)
        {
            string numero = (notas.Count + 1).ToString();
            DateTime agora = DateTime.Now;
            DateTime dataRps = XmlConvert.ToDateTime(V(rps, "DataEmissao"), XmlDateTimeSerializationMode.RoundtripKind);
            XElement valores = rps.Element("Servico").Element("Valores");
            decimal iss = Math.Round(D(valores, "BaseCalculo") * D(valores, "Aliquota"), 2);
            bool retido = V(valores, "IssRetido") == "1";
            decimal liquido = D(valores, "ValorServicos") - (retido ? iss : 0)
                            - new[] { "ValorPis", "ValorCofins", "ValorInss", "ValorIr", "ValorCsll", "OutrasRetencoes", "DescontoIncondicionado", "DescontoCondicionado" }
                              .Sum(nome => D(valores, nome));
            string[] calculados = { "ValorIss", "ValorIssRetido", "ValorLiquidoNfse" };
            string codigo;
            using (SHA1 sha = SHA1.Create())
                codigo = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(V(prestador, "Cnpj") + "|" + numero + "|" + Data(agora) + "|" + ChaveRps(rps.Element("IdentificacaoRps"))))).Replace("-", "").Substring(0, 8);
            XElement endereco = prestador.Element("Endereco");
            XElement nfse = new XElement("Nfse", new XElement("InfNfse", new XAttribute("id", "nfse" + numero),
                new XElement("Numero", numero),
                new XElement("CodigoVerificacao", codigo),
                new XElement("DataEmissao", Data(agora)),
                rps.Element("IdentificacaoRps"),
                new XElement("DataEmissaoRps", dataRps.ToString("yyyy-MM-dd")),
                rps.Element("NaturezaOperacao"),
                rps.Element("RegimeEspecialTributacao"),
                rps.Element("OptanteSimplesNacional"),
                rps.Element("IncentivadorCultural"),
                new XElement("Competencia", Data(dataRps.Date)),
                new XElement("Servico",
                    new XElement("Valores", valores.Elements().Where(e => !calculados.Contains(e.Name.LocalName)),
                                 new XElement("ValorIss", iss), retido ? new XElement("ValorIssRetido", iss) : null, new XElement("ValorLiquidoNfse", liquido)),
                    rps.Element("Servico").Elements().Where(e => e.Name != "Valores")),
                new XElement("PrestadorServico",
                    new XElement("IdentificacaoPrestador", prestador.Element("Cnpj"), prestador.Element("InscricaoMunicipal")),
                    prestador.Element("RazaoSocial"), endereco),
                new XElement("TomadorServico", rps.Element("Tomador").Elements()),
                new XElement("OrgaoGerador", endereco.Element("CodigoMunicipio"), endereco.Element("Uf"))));
            return new Nota { Numero = numero, Cnpj = V(prestador, "Cnpj"), InscricaoMunicipal = V(prestador, "InscricaoMunicipal"),
                              Rps = ChaveRps(rps.Element("IdentificacaoRps")), Nfse = nfse, CodigoMunicipio = endereco.Element("CodigoMunicipio") };
        }

        static XElement CompNfse(Nota nota)
        {
            return new XElement("CompNfse", nota.Nfse, nota.Cancelamento == null ? null : new XElement("NfseCancelamento", nota.Cancelamento));
        }

        XElement ConsultarSituacaoLoteRps(XElement req)
        {
            Lote lote = lotes.FirstOrDefault(l => l.Protocolo == V(req, "Protocolo"));
            if (lote == null)
                return new XElement("ConsultarSituacaoLoteRpsResposta", new XElement("Situacao", 1));
            return new XElement("ConsultarSituacaoLoteRpsResposta", new XElement("NumeroLote", lote.NumeroLote),
                                new XElement("Situacao", !lote.Processado ? 2 : lote.Erros.Count > 0 ? 3 : 4));
        }

        XElement ConsultarLoteRps(XElement req)
        {
            Lote lote = lotes.FirstOrDefault(l => l.Protocolo == V(req, "Protocolo"));
            if (lote == null)
                return Mensagens("ConsultarLoteRpsResposta", "E06", "Protocolo não encontrado", "Informe o protocolo recebido no envio do lote");
            if (!lote.Processado)
                return Mensagens("ConsultarLoteRpsResposta", "S50", "Lote ainda não processado", "Consulte o lote novamente mais tarde");
            if (lote.Erros.Count > 0)
                return new XElement("ConsultarLoteRpsResposta", new XElement("ListaMensagemRetorno", lote.Erros));
            return new XElement("ConsultarLoteRpsResposta", new XElement("ListaNfse", lote.Notas.Select(CompNfse)));
        }

        XElement CancelarNfse(XmlElement pedido, XElement req)
        {
            XElement inf = req.Descendants("InfPedidoCancelamento").FirstOrDefault();
            if (inf == null)
                return Mensagens("CancelarNfseResposta", "E01", "Pedido ilegível", "Envie o pedido em InfPedidoCancelamento");
            if (!AssinaturasValidas(pedido))
                return Mensagens("CancelarNfseResposta", "E02", "Assinatura inválida", "Assine o pedido com o certificado da empresa");
            XElement id = inf.Element("IdentificacaoNfse");
            Nota nota = notas.FirstOrDefault(n => n.Numero == V(id, "Numero") && n.Cnpj == V(id, "Cnpj") && n.InscricaoMunicipal == V(id, "InscricaoMunicipal"));
            if (nota == null)
                return Mensagens("CancelarNfseResposta", "E07", "NFS-e não encontrada", "Informe o número de uma NFS-e do prestador");
            if (nota.Cancelamento != null)
                return Mensagens("CancelarNfseResposta", "E08", "NFS-e já cancelada", "Nenhuma");
            nota.Cancelamento = new XElement("Confirmacao",
                new XElement("Pedido", new XElement("InfPedidoCancelamento", inf.Attribute("id"),
                    new XElement("IdentificacaoNfse", new XElement("Numero", nota.Numero), new XElement("Cnpj", nota.Cnpj),
                                 new XElement("InscricaoMunicipal", nota.InscricaoMunicipal), nota.CodigoMunicipio),
                    inf.Element("CodigoCancelamento"))),
                new XElement("DataHora", Data(DateTime.Now)));
            return new XElement("CancelarNfseResposta", new XElement("Cancelamento", nota.Cancelamento));
        }

        XElement ConsultarNfse(XElement req)
        {
            Nota nota = notas.FirstOrDefault(n => n.Numero == V(req, "NumeroNfse") && n.Cnpj == V(req, "Prestador", "Cnpj"));
            if (nota == null)
                return Mensagens("ConsultarNfseResposta", "E07", "NFS-e não encontrada", "Informe o número de uma NFS-e do prestador");
            return new XElement("ConsultarNfseResposta", new XElement("ListaNfse", CompNfse(nota)));
        }

        XElement ConsultarNfsePorRps(XElement req)
        {
            Nota nota = notas.FirstOrDefault(n => n.Rps == ChaveRps(req.Element("IdentificacaoRps")) && n.Cnpj == V(req, "Prestador", "Cnpj"));
            if (nota == null)
                return Mensagens("ConsultarNfseRpsResposta", "E09", "Nenhuma NFS-e para esse RPS", "Informe um RPS já convertido em NFS-e");
            return new XElement("ConsultarNfseRpsResposta", CompNfse(nota));
        }
    }
}
