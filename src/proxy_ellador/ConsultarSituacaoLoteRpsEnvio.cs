namespace proxy_ellador
{
	using System.Diagnostics;
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.1.0.8000-736b5b66")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://jardim-ms.treino-ellador.com.br/webservices/abrasf/api")]
	public partial class ConsultarSituacaoLoteRpsEnvio
	{
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Protocolo;
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcIdentificacaoPrestador Prestador;
	}
}
