/*
 * Builds a WCF proxy at runtime from the WSDL at serviceWsdlUri and calls one method with args. It
 * discards the result and closes the proxy even if the call throws.
 */
using System.Timers;
using Wcf.DynamicProxy;

namespace AutonomicComputingLibrary.comm
{
    public class Learning
    {
        public void Learn(string serviceWsdlUri, string method, dynamic args, string proxyName)
        {
            var factory = new DynamicProxyFactory(serviceWsdlUri);
            DynamicProxy proxy = factory.CreateProxy(proxyName);
            
            try
            {
                proxy.CallMethod(method,args);
            }
            finally
            {
                proxy.Close();
            }
        }
    }
}
