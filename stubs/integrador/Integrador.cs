// Stand-in for the host program: loads the plug-in assembly, creates its IPluginSolucao, loads the
// certificate, reads the request file into the operation's Beltaro envelope and prints the reply.
// Usage: integrador.exe PLUGIN OPERATION [REQUEST URL CERTIFICATE [ATTEMPTS INTERVAL]]
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using nfsecomum;
using nfsetipos;

namespace integrador
{
    class Integrador
    {
        static T Le<T>(string arquivo)
        {
            using (StreamReader leitor = new StreamReader(arquivo))
                return (T)new XmlSerializer(typeof(T)).Deserialize(leitor);
        }

        static int Main(string[] args)
        {
            try
            {
                Type tipo = Assembly.LoadFrom(args[0]).GetTypes().First(t => t.IsClass && typeof(IPluginSolucao).IsAssignableFrom(t));
                IPluginSolucao plugin = (IPluginSolucao)Activator.CreateInstance(tipo);
                string resposta = null;
                if (args[1] == "RetornaURLs")
                {
                    string producao = null, homologacao = null;
                    plugin.RetornaURLs(ref producao, ref homologacao);
                    Console.WriteLine(producao);
                    Console.WriteLine(homologacao);
                    return 0;
                }
                X509Certificate2 certificado = plugin.carregarCertificado(args[4]);
                switch (args[1])
                {
                    case "EnviarLoteRps": plugin.BeltaroEnviarLoteRps(Le<BeltaroEnviarLoteRpsEnvio>(args[2]), args[3], certificado, ref resposta); break;
                    case "EnviarLoteRpsSincrono":
                        plugin.BeltaroEnviarLoteRpsSincrono(Le<BeltaroEnviarLoteRpsEnvio>(args[2]), args[3], certificado,
                                                            args.Length > 5 ? int.Parse(args[5]) : 3, args.Length > 6 ? int.Parse(args[6]) : 1, ref resposta);
                        break;
                    case "ConsultarLoteRps": plugin.BeltaroConsultarLoteRps(Le<BeltaroConsultarLoteRpsEnvio>(args[2]), args[3], certificado, ref resposta); break;
                    case "CancelarNfse": plugin.BeltaroCancelarNfse(Le<BeltaroCancelarNfseEnvio>(args[2]), args[3], certificado, ref resposta); break;
                    case "ConsultarNfse": plugin.BeltaroConsultarNfse(Le<BeltaroConsultarNfseEnvio>(args[2]), args[3], certificado, ref resposta); break;
                    case "ConsultarNfseRps": plugin.BeltaroConsultarNfseRps(Le<BeltaroConsultarNfseRpsEnvio>(args[2]), args[3], certificado, ref resposta); break;
                    default: throw new ArgumentException("Operação desconhecida: " + args[1]);
                }
                Console.WriteLine(resposta);
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return 1;
            }
        }
    }
}
