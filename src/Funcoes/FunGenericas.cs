/*
 * Static helpers for an NFS-e integration. Two methods look up per-CNPJ settings in the
 * integrador_nfse.xml file. Others read the configurator key from a lot's complements, trim and
 * clean strings, and compute a tax rate. One builds a CompNfse XML string from a city-hall
 * response. No state is shared between the methods: each XML lookup loads and scans the file again
 * on every call.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Serialization;
using nfsecomum;
using System.Web.Services.Protocols;
using nfsetipos;

namespace Funcoes {
    public static class FunGenericas {
        /// <summary>
        /// Returns true only when the CNPJ's numeroNotaPrefeitura entry is exactly "s". A missing
        /// CNPJ or tag yields false.
        /// </summary>
        public static bool CarregaParamNumeroNotaPrefeitura(string cnpj) {
        	System.Xml.XmlDocument myDoc = new System.Xml.XmlDocument();
        	// The relative path resolves against the process working directory.
        	myDoc.Load ("integrador_nfse.xml");
            
    		XmlNode xmlNode, xmlNodeItem;
        	// Takes the document's second top-level node as the root. Each child of that root is
        	// one entry whose first child holds the CNPJ.
        	XmlNode tagManual = myDoc.FirstChild.NextSibling;
        	string result = "";
        	
        	foreach (XmlNode node in tagManual) {
        		xmlNode = node.FirstChild;
        		// Only the siblings after the CNPJ node are scanned. If several entries or tags
        		// match, the last one read wins.
        		if (xmlNode.InnerText.Equals (cnpj)) {
        			xmlNodeItem = xmlNode.NextSibling;
        			while (xmlNodeItem != null) {
        				if(xmlNodeItem.LocalName.Equals("numeroNotaPrefeitura"))
        					result = xmlNodeItem.InnerText;
        				xmlNodeItem = xmlNodeItem.NextSibling;
                   	}
        		}
        	}
        	return (result.Equals("s"));
        }
        
        /// <summary>
        /// Same lookup as the method above, but for any tag name. It returns the matched text, or
        /// "" when the CNPJ or tag is not found.
        /// </summary>
        public static string CarregaTagIntegrador_nfse(string cnpj, string tag) {
        	System.Xml.XmlDocument myDoc = new System.Xml.XmlDocument();
        	myDoc.Load ("integrador_nfse.xml");
            
    		XmlNode xmlNode, xmlNodeItem;
        	XmlNode tagManual = myDoc.FirstChild.NextSibling;
        	string result = "";
        	
        	foreach (XmlNode node in tagManual) {
        		xmlNode = node.FirstChild;
        		if (xmlNode.InnerText.Equals (cnpj)) {
        			xmlNodeItem = xmlNode.NextSibling;
        			while (xmlNodeItem != null) {
        				if(xmlNodeItem.LocalName.Equals(tag))
        					result = xmlNodeItem.InnerText;
        				xmlNodeItem = xmlNodeItem.NextSibling;
                   	}
        		}
        	}
        	return result;
        }

        /// <summary>
        /// Searches the lot complements by name, ignoring case. The last match wins, and "" is
        /// returned when there are none.
        /// </summary>
        public static string BuscaChaveConfigurador(BeltaroEnviarLoteRpsEnvio envio) {
            String chave = "";
            if (envio.ComplementoLote != null) {
                for (int i = 0; i < envio.ComplementoLote.Complemento.Length; i++) {
                    if (envio.ComplementoLote.Complemento[i].Nome.ToLower() == "chaveconfigurador") {
                        chave = envio.ComplementoLote.Complemento[i].Valor;
                        Log.WriteLine("Chave no Configurador: " + chave);
                    }
                }
            }
            return chave;
        }
        
        /// <summary>
        /// Cuts the string to at most piTam characters. For example, "ABCDEF" with 4 gives "ABCD".
        /// </summary>
        public static string AlfaTamanhoMax(String psString, int piTam) {
            if (psString.Length > piTam)
            { return psString.Substring(0, piTam); }
            else return psString;
        }

        /// <summary>
        /// Returns the tax as a percentage of the base, rounded to two places. For example, base
        /// 1000 and tax 50 give 5.00. A tax of zero or less returns 0 without dividing.
        /// </summary>
        public static decimal calculaAliquota(decimal vlrBase, decimal vlrImposto) {
            decimal result = 0.00m; 
            if (vlrImposto > 0m) {
                // Round-trips through an "N2" string to round the result to two decimals.
                result = System.Convert.ToDecimal((vlrImposto * 100m / vlrBase).ToString("N2"));
            }
            return result;
        }

        /// <summary>
        /// Keeps only the characters that parse as a single digit. For example, "12.345/0001-6"
        /// becomes "1234500016".
        /// </summary>
        public static string SoNumero(string psValor) {
            int oInt = 0;
            string vsTemp = "";
            for (int i = 0; i < psValor.Length; i++)
            {
                if (int.TryParse(psValor[i].ToString(), out oInt))
                {
                    vsTemp += psValor[i];
                }                                
            }
            return vsTemp; 
        }

        public static string MontaCompNfse(string respPrefeitura) {
            // dados necessários para montagem dos campos que não vem na resposta do WS
            // para o CompNfse
            XmlDocument oXml = new XmlDocument();
            oXml.LoadXml(respPrefeitura);
            // The "*" namespace makes these lookups match the tag in any namespace. Index 0 is the
            // first match in document order.
            XmlNodeList elemList    = oXml.GetElementsByTagName("Numero", "*");
            XmlNodeList elemListRps = oXml.GetElementsByTagName("IdentificacaoRps");
            XmlNodeList elemListDec = oXml.GetElementsByTagName("InfDeclaracaoPrestacaoServico");
            XmlNodeList elemListCom = oXml.GetElementsByTagName("Competencia", "*");
            XmlNodeList elemListSim = oXml.GetElementsByTagName("OptanteSimplesNacional", "*");
            XmlNodeList elemListInc = oXml.GetElementsByTagName("IncentivoFiscal", "*");
            // The RPS number, series and type are read by child position 0, 1 and 2, not by name.
            String nRps      = elemListRps[0].ChildNodes[0].InnerText;
            String sSerieRps = elemListRps[0].ChildNodes[1].InnerText;
            String sTipoRps  = elemListRps[0].ChildNodes[2].InnerText;
            // The second child of InfDeclaracaoPrestacaoServico is used as the RPS emission date.
            String sDataEmis = elemListDec[0].ChildNodes[1].InnerText;
            XmlNodeList elemListDat = oXml.GetElementsByTagName("DataEmissao", "*");
            XmlNodeList elemListVer = oXml.GetElementsByTagName("CodigoVerificacao", "*");
            // dados para o CompNfse
            String sMontaComp = "<CompNfse><Nfse><InfNfse><Numero>" + elemList[0].InnerText +
            "</Numero><CodigoVerificacao>" + elemListVer[0].InnerText + "</CodigoVerificacao>" +
            "<DataEmissao>" + elemListDat[0].InnerText + "</DataEmissao>" + 
            "<DeclaracaoPrestacaoServico><InfDeclaracaoPrestacaoServico><Rps><IdentificacaoRps>" +
            "<Numero>" + nRps + "</Numero><Serie>" + sSerieRps + "</Serie><Tipo>" + sTipoRps + 
            "</Tipo></IdentificacaoRps><DataEmissao>" + sDataEmis + "</DataEmissao> <Status>0</Status></Rps>";
            // These three tags are appended only when the response contains them.
            if(elemListCom != null && elemListCom.Count > 0)
                sMontaComp = sMontaComp + "<Competencia>" + elemListCom[0].InnerText + "</Competencia>";
            if(elemListSim != null && elemListSim.Count > 0)
                sMontaComp = sMontaComp + "<OptanteSimplesNacional>" + elemListSim[0].InnerText + "</OptanteSimplesNacional>";
            if(elemListInc != null && elemListInc.Count > 0)
                sMontaComp = sMontaComp + "<IncentivoFiscal>" + elemListInc[0].InnerText + "</IncentivoFiscal>";
            sMontaComp = sMontaComp + "</InfDeclaracaoPrestacaoServico></DeclaracaoPrestacaoServico></InfNfse>" + 
            "</Nfse></CompNfse>";
            return sMontaComp;
        }

        /// <summary>
        /// Numbers longer than 11 characters lose their first four characters. Parsing as long then
        /// drops leading zeros. For example, "201500000000123" becomes "00000000123" and then
        /// "123". An empty string returns "0".
        /// </summary>
        public static string retornaNumeroNfse(string numeroNfse) {
            long numeroNfseInt = 0;
            
            if( numeroNfse.Trim().Length > 11 )
                numeroNfse = long.Parse( numeroNfse.Substring(4) ).ToString();

            if(numeroNfse != null && numeroNfse != "")
                numeroNfseInt = long.Parse( numeroNfse );

            return numeroNfseInt.ToString();
        }
        
        public static String retiraQuebraLinha(String str) {
            String[] linhas;
            String strSemQuebra;

            // Only '\n' is split on, so a '\r' stays in the text. Each piece gets a trailing
            // space, so "a\nb" becomes "a b ".
            linhas = str.Split('\n');
            strSemQuebra = "";
            foreach(String l in linhas) {
                strSemQuebra = strSemQuebra + l + " ";
            }
            return strSemQuebra;
        }

    } // class

}// namespace
