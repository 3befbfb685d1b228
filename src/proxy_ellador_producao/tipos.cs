using System;
using System.Xml.Serialization;
namespace proxy_ellador_producao {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class tcDadosServico {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int CodigoMunicipio;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Discriminacao;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string CodigoTributacaoMunicipio;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ItemListaServico;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcValores Valores;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int CodigoCnae;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class tcValores {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal ValorCsll;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal ValorInss;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal ValorPis;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal DescontoCondicionado;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal ValorIr;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal ValorServicos;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal ValorLiquidoNfse;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal OutrasRetencoes;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal Aliquota;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal ValorIssRetido;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal ValorCofins;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal BaseCalculo;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal ValorIss;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal ValorDeducoes;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public decimal DescontoIncondicionado;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public sbyte IssRetido;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class tcSubstituicaoNfse {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcInfSubstituicaoNfse SubstituicaoNfse;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class tcInfSubstituicaoNfse {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string id;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="nonNegativeInteger")]
		public string NfseSubstituidora;

	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class tcCancelamentoNfse {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcConfirmacaoCancelamento Confirmacao;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class tcConfirmacaoCancelamento {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public System.DateTime DataHoraCancelamento;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcPedidoCancelamento Pedido;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class tcPedidoCancelamento {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcInfPedidoCancelamento InfPedidoCancelamento;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class tcInfPedidoCancelamento {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcIdentificacaoNfse IdentificacaoNfse;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string id;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string CodigoCancelamento;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class tcIdentificacaoNfse {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int CodigoMunicipio;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string InscricaoMunicipal;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Cnpj;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="nonNegativeInteger")]
		public string Numero;

	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class ConsultarNfseEnvio {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcIdentificacaoPrestador Prestador;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ConsultarNfseEnvioPeriodoEmissao PeriodoEmissao;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcIdentificacaoIntermediarioServico IntermediarioServico;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcIdentificacaoTomador Tomador;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="nonNegativeInteger")]
		public string NumeroNfse;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class ConsultarLoteRpsResposta {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ConsultarLoteRpsRespostaListaMensagemRetorno ListaMensagemRetorno;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ConsultarLoteRpsRespostaListaNfse ListaNfse;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class ConsultarLoteRpsRespostaListaMensagemRetorno {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcMensagemRetorno MensagemRetorno;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class ConsultarLoteRpsRespostaListaNfse {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcCompNfse[] CompNfse;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class ConsultarLoteRpsEnvio {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Protocolo;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcIdentificacaoPrestador Prestador;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class EnviarLoteRpsResposta {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Protocolo;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public System.DateTime DataRecebimento;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public EnviarLoteRpsRespostaListaMensagemRetorno ListaMensagemRetorno;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="nonNegativeInteger")]
		public string NumeroLote;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class EnviarLoteRpsRespostaListaMensagemRetorno {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcMensagemRetorno MensagemRetorno;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class tcInfRps {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public sbyte Status;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcIdentificacaoPrestador Prestador;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public sbyte IncentivadorCultural;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcIdentificacaoIntermediarioServico IntermediarioServico;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcDadosTomador Tomador;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcIdentificacaoRps RpsSubstituido;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string id;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public sbyte NaturezaOperacao;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public System.DateTime DataEmissao;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcIdentificacaoRps IdentificacaoRps;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcDadosServico Servico;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public sbyte RegimeEspecialTributacao;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcDadosConstrucaoCivil ConstrucaoCivil;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public sbyte OptanteSimplesNacional;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class tcRps {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcInfRps InfRps;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class tcLoteRps {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcLoteRpsListaRps ListaRps;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string id;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string InscricaoMunicipal;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Cnpj;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int QuantidadeRps;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="nonNegativeInteger")]
		public string NumeroLote;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class tcLoteRpsListaRps {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcRps Rps;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class EnviarLoteRpsEnvio {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcLoteRps LoteRps;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class CancelarNfseResposta {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcCancelamentoNfse Cancelamento;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public CancelarNfseRespostaListaMensagemRetorno ListaMensagemRetorno;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class CancelarNfseRespostaListaMensagemRetorno {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcMensagemRetorno MensagemRetorno;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class CancelarNfseEnvio {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcPedidoCancelamento Pedido;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class ConsultarNfseRpsResposta {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcCompNfse CompNfse;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public ConsultarNfseRpsRespostaListaMensagemRetorno ListaMensagemRetorno;
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
	public class ConsultarNfseRpsRespostaListaMensagemRetorno {
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public tcMensagemRetorno MensagemRetorno;
	}
}
