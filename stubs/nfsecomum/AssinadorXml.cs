// Stand-in for the host program's SDK: XML signing with the company certificate.
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace nfsecomum
{
    public static class AssinadorXml
    {
        /// <summary>
        /// Signs every element named tag with the certificate's key: a reference to "#" and the
        /// element's idAtributo value, enveloped-signature and C14N transforms, and the certificate
        /// in KeyInfo. Each Signature is put right after the element it signs. The plug-in passes
        /// null as opcoes, the only value this stand-in serves.
        /// </summary>
        public static void AssinaXML(X509Certificate2 certificado, string tag, string idAtributo, object opcoes, ref XmlDocument doc)
        {
            List<XmlElement> elementos = new List<XmlElement>();
            foreach (XmlElement el in doc.GetElementsByTagName(tag, "*"))
                elementos.Add(el);
            foreach (XmlElement el in elementos)
            {
                SignedXml assinatura = new SignedXml(doc);
                assinatura.SigningKey = certificado.PrivateKey;
                Reference referencia = new Reference("#" + el.GetAttribute(idAtributo));
                referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                referencia.AddTransform(new XmlDsigC14NTransform());
                assinatura.AddReference(referencia);
                KeyInfo keyInfo = new KeyInfo();
                keyInfo.AddClause(new KeyInfoX509Data(certificado));
                assinatura.KeyInfo = keyInfo;
                assinatura.ComputeSignature();
                el.ParentNode.InsertAfter(doc.ImportNode(assinatura.GetXml(), true), el);
            }
        }
    }
}
