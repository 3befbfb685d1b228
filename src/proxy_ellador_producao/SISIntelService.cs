namespace proxy_ellador_producao {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EllaDorBinding", Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class EllaDorService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        public EllaDorService() {
            SoapVersion = SoapProtocolVersion.Soap12;
            this.Url = "https://serio-rs.staging-ellador.com/webservices/abrasf/api";
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://serio-rs.staging-ellador.com/webservices/abrasf/api/ConsultarNfsePorRps", RequestNamespace="", ResponseNamespace="", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("ConsultarNfseRpsResposta")]
        public ConsultarNfseRpsResposta ConsultarNfsePorRps(ConsultarNfseRpsEnvio ConsultarNfseRpsEnvio) {
            object[] results = this.Invoke("ConsultarNfsePorRps", new object[] {
                        ConsultarNfseRpsEnvio});
            return ((ConsultarNfseRpsResposta)(results[0]));
        }
        
        public System.IAsyncResult BeginConsultarNfsePorRps(ConsultarNfseRpsEnvio ConsultarNfseRpsEnvio, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultarNfsePorRps", new object[] {
                        ConsultarNfseRpsEnvio}, callback, asyncState);
        }
        
        public ConsultarNfseRpsResposta EndConsultarNfsePorRps(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ConsultarNfseRpsResposta)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://serio-rs.staging-ellador.com/webservices/abrasf/api/CancelarNfse", RequestNamespace="", ResponseNamespace="", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("CancelarNfseResposta")]
        public CancelarNfseResposta CancelarNfse(CancelarNfseEnvio CancelarNfseEnvio) {
            object[] results = this.Invoke("CancelarNfse", new object[] {
                        CancelarNfseEnvio});
            return ((CancelarNfseResposta)(results[0]));
        }
        
        public System.IAsyncResult BeginCancelarNfse(CancelarNfseEnvio CancelarNfseEnvio, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelarNfse", new object[] {
                        CancelarNfseEnvio}, callback, asyncState);
        }
        
        public CancelarNfseResposta EndCancelarNfse(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CancelarNfseResposta)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://serio-rs.staging-ellador.com/webservices/abrasf/api/RecepcionarLoteRps", RequestNamespace="", ResponseNamespace="", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("EnviarLoteRpsResposta")]
        public EnviarLoteRpsResposta RecepcionarLoteRps(EnviarLoteRpsEnvio EnviarLoteRpsEnvio) {
            object[] results = this.Invoke("RecepcionarLoteRps", new object[] {
                        EnviarLoteRpsEnvio});
            return ((EnviarLoteRpsResposta)(results[0]));
        }
        
        public System.IAsyncResult BeginRecepcionarLoteRps(EnviarLoteRpsEnvio EnviarLoteRpsEnvio, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecepcionarLoteRps", new object[] {
                        EnviarLoteRpsEnvio}, callback, asyncState);
        }
        
        public EnviarLoteRpsResposta EndRecepcionarLoteRps(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EnviarLoteRpsResposta)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://serio-rs.staging-ellador.com/webservices/abrasf/api/ConsultarLoteRps", RequestNamespace="", ResponseNamespace="", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("ConsultarLoteRpsResposta")]
        public ConsultarLoteRpsResposta ConsultarLoteRps(ConsultarLoteRpsEnvio ConsultarLoteRpsEnvio) {
            object[] results = this.Invoke("ConsultarLoteRps", new object[] {
                        ConsultarLoteRpsEnvio});
            return ((ConsultarLoteRpsResposta)(results[0]));
        }
        
        public System.IAsyncResult BeginConsultarLoteRps(ConsultarLoteRpsEnvio ConsultarLoteRpsEnvio, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultarLoteRps", new object[] {
                        ConsultarLoteRpsEnvio}, callback, asyncState);
        }
        
        public ConsultarLoteRpsResposta EndConsultarLoteRps(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ConsultarLoteRpsResposta)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://serio-rs.staging-ellador.com/webservices/abrasf/api/ConsultarNfse", RequestNamespace="", ResponseNamespace="", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("ConsultarNfseResposta")]
        public ConsultarNfseResposta ConsultarNfse(ConsultarNfseEnvio ConsultarNfseEnvio) {
            object[] results = this.Invoke("ConsultarNfse", new object[] {
                        ConsultarNfseEnvio});
            return ((ConsultarNfseResposta)(results[0]));
        }
        
        public System.IAsyncResult BeginConsultarNfse(ConsultarNfseEnvio ConsultarNfseEnvio, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultarNfse", new object[] {
                        ConsultarNfseEnvio}, callback, asyncState);
        }
        
        public ConsultarNfseResposta EndConsultarNfse(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ConsultarNfseResposta)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://serio-rs.staging-ellador.com/webservices/abrasf/api/ConsultarSituacaoLoteRps", RequestNamespace="", ResponseNamespace="", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("ConsultarSituacaoLoteRpsResposta")]
        public ConsultarSituacaoLoteRpsResposta ConsultarSituacaoLoteRps(ConsultarSituacaoLoteRpsEnvio ConsultarSituacaoLoteRpsEnvio) {
            object[] results = this.Invoke("ConsultarSituacaoLoteRps", new object[] {
                        ConsultarSituacaoLoteRpsEnvio});
            return ((ConsultarSituacaoLoteRpsResposta)(results[0]));
        }
        
        public System.IAsyncResult BeginConsultarSituacaoLoteRps(ConsultarSituacaoLoteRpsEnvio ConsultarSituacaoLoteRpsEnvio, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultarSituacaoLoteRps", new object[] {
                        ConsultarSituacaoLoteRpsEnvio}, callback, asyncState);
        }
        
        public ConsultarSituacaoLoteRpsResposta EndConsultarSituacaoLoteRps(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ConsultarSituacaoLoteRpsResposta)(results[0]));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class ConsultarNfseRpsEnvio {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcIdentificacaoPrestador Prestador;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcIdentificacaoRps IdentificacaoRps;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class tcIdentificacaoPrestador {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InscricaoMunicipal;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Cnpj;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class ConsultarSituacaoLoteRpsResposta {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ConsultarSituacaoLoteRpsRespostaListaMensagemRetorno ListaMensagemRetorno;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sbyte Situacao;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NumeroLote;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class ConsultarSituacaoLoteRpsRespostaListaMensagemRetorno {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcMensagemRetorno MensagemRetorno;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class tcMensagemRetorno {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Correcao;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Mensagem;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Codigo;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class ConsultarSituacaoLoteRpsEnvio {
        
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
    public class ConsultarNfseResposta {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ConsultarNfseRespostaListaMensagemRetorno ListaMensagemRetorno;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ConsultarNfseRespostaListaNfse ListaNfse;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class ConsultarNfseRespostaListaMensagemRetorno {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcMensagemRetorno MensagemRetorno;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class ConsultarNfseRespostaListaNfse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcCompNfse[] CompNfse;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class tcCompNfse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcNfse Nfse;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcSubstituicaoNfse NfseSubstituicao;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcCancelamentoNfse NfseCancelamento;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class tcNfse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcInfNfse InfNfse;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class tcInfNfse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcDadosConstrucaoCivil ContrucaoCivil;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcIdentificacaoOrgaoGerador OrgaoGerador;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcDadosPrestador PrestadorServico;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sbyte IncentivadorCultural;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcIdentificacaoIntermediarioServico IntermediarioServico;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sbyte NaturezaOperacao;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime DataEmissao;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OutrasInformacoes;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcDadosTomador TomadorServico;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime Competencia;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime DataEmissaoRps;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NfseSubstituida;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcIdentificacaoRps IdentificacaoRps;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CodigoVerificacao;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ValorCredito;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcDadosServico Servico;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sbyte RegimeEspecialTributacao;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sbyte OptanteSimplesNacional;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Numero;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class tcDadosConstrucaoCivil {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Art;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CodigoObra;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class tcIdentificacaoOrgaoGerador {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int CodigoMunicipio;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Uf;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class tcDadosPrestador {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcEndereco Endereco;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NomeFantasia;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RazaoSocial;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcContato Contato;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcIdentificacaoPrestador IdentificacaoPrestador;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class tcEndereco {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Complemento;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Endereco;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int CodigoMunicipio;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int Cep;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Uf;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Bairro;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Numero;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class tcContato {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Telefone;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Email;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class tcIdentificacaoIntermediarioServico {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InscricaoMunicipal;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RazaoSocial;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcCpfCnpj CpfCnpj;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class tcCpfCnpj {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Cpf;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Cnpj;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class tcDadosTomador {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcEndereco Endereco;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcIdentificacaoTomador IdentificacaoTomador;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RazaoSocial;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcContato Contato;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class tcIdentificacaoTomador {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InscricaoMunicipal;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcCpfCnpj CpfCnpj;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "2.1.0.2429")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://serio-rs.staging-ellador.com/webservices/abrasf/api")]
    public class tcIdentificacaoRps {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sbyte Tipo;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Serie;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Numero;
    }
}
