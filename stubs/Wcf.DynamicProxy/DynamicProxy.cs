// Stand-in for the Wcf.DynamicProxy library, which no package registry serves.
// Fetches a service's WSDL and its schemas, imports the contracts and endpoints, compiles a
// client for them at run time and calls its operations through reflection.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Xml;
using System.Xml.Schema;
using Microsoft.CSharp;
using WsdlDescription = System.Web.Services.Description.ServiceDescription;

namespace Wcf.DynamicProxy
{
    public class DynamicProxyFactory
    {
        private readonly ServiceEndpointCollection endpoints;
        private readonly Dictionary<string, string> contractTypes = new Dictionary<string, string>();
        private readonly Assembly proxyAssembly;

        public DynamicProxyFactory(string wsdlUri)
        {
            List<MetadataSection> sections = new List<MetadataSection>();
            using (WebClient web = new WebClient())
            {
                XmlDocument wsdl = Fetch(web, new Uri(wsdlUri), sections, new HashSet<Uri>());
                sections.Insert(0, MetadataSection.CreateFromServiceDescription(WsdlDescription.Read(new XmlNodeReader(wsdl))));
            }

            WsdlImporter importer = new WsdlImporter(new MetadataSet(sections));
            ServiceContractGenerator generator = new ServiceContractGenerator();
            foreach (ContractDescription contract in importer.ImportAllContracts())
                contractTypes[contract.Name] = generator.GenerateServiceContractType(contract).BaseType;
            endpoints = importer.ImportAllEndpoints();

            CompilerParameters parameters = new CompilerParameters(new[] { "System.dll", "System.Xml.dll", "System.Runtime.Serialization.dll", "System.ServiceModel.dll" });
            parameters.GenerateInMemory = true;
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromDom(parameters, generator.TargetCompileUnit);
            if (results.Errors.HasErrors)
                throw new InvalidOperationException("Proxy compilation failed: " + results.Errors[0].ErrorText);
            proxyAssembly = results.CompiledAssembly;
        }

        /// <summary>
        /// Loads a WSDL or schema document, adds every WSDL document and schema it names by location
        /// to sections and drops those imports, since they then travel in the metadata set itself.
        /// </summary>
        private static XmlDocument Fetch(WebClient web, Uri uri, List<MetadataSection> sections, HashSet<Uri> seen)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(web.DownloadString(uri));
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("xsd", XmlSchema.Namespace);
            ns.AddNamespace("wsdl", WsdlDescription.Namespace);
            foreach (XmlElement import in doc.SelectNodes("//xsd:import[@schemaLocation] | //wsdl:import[@location]", ns).Cast<XmlElement>().ToList())
            {
                bool schema = import.NamespaceURI == XmlSchema.Namespace;
                Uri location = new Uri(uri, import.GetAttribute(schema ? "schemaLocation" : "location"));
                import.ParentNode.RemoveChild(import);
                // Mono's WSDL also imports the XML Schema namespace itself, which is no document.
                if (import.GetAttribute("namespace") == XmlSchema.Namespace || !seen.Add(location))
                    continue;
                XmlNodeReader imported = new XmlNodeReader(Fetch(web, location, sections, seen));
                sections.Add(schema ? MetadataSection.CreateFromSchema(XmlSchema.Read(imported, null))
                    : MetadataSection.CreateFromServiceDescription(WsdlDescription.Read(imported)));
            }
            return doc;
        }

        public DynamicProxy CreateProxy(string contractName)
        {
            ServiceEndpoint endpoint = endpoints.First(e => e.Contract.Name == contractName);
            Type contract = proxyAssembly.GetType(contractTypes[contractName]);
            Type client = proxyAssembly.GetTypes().First(t => t.IsClass && contract.IsAssignableFrom(t)
                && typeof(ClientBase<>).MakeGenericType(contract).IsAssignableFrom(t));
            return new DynamicProxy(Activator.CreateInstance(client, endpoint.Binding, endpoint.Address));
        }
    }

    public class DynamicProxy
    {
        private readonly object client;

        internal DynamicProxy(object client)
        {
            this.client = client;
        }

        public object CallMethod(string method, params object[] args)
        {
            try
            {
                return client.GetType().GetMethod(method).Invoke(client, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void Close()
        {
            ((ICommunicationObject)client).Close();
        }
    }
}
