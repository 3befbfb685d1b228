/*
 * Holds the issue-date range of a note query in proxy_ellador_producao. DataInicial and DataFinal
 * are written as unqualified xs:date elements, so only the day part of each DateTime is sent and
 * any time of day is dropped.
 */
using System;
using System.Xml.Serialization;
namespace proxy_ellador_producao {
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class ConsultarNfseEnvioPeriodoEmissao {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
		public System.DateTime DataInicial;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
		public System.DateTime DataFinal;
	}
}
