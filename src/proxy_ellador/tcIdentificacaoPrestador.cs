/*
 * Holds a provider's municipal registration and CNPJ for proxy_ellador. Both are written as
 * unqualified child elements, InscricaoMunicipal first, which is the reverse of the order in
 * nfse_ellador's tcIdentificacaoPrestador.
 */
namespace proxy_ellador
{
	using System.Diagnostics;
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://jardim-ms.treino-ellador.com.br/webservices/abrasf/api")]
	public partial class tcIdentificacaoPrestador
	{
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string InscricaoMunicipal;

		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Cnpj;
	}
}
