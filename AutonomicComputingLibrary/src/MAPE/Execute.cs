using System;
using System.Linq;
using System.Reflection;

namespace AutonomicComputingLibrary.MAPE
{
    class Execute
    {
        public Execute(dynamic obj, string method)
        {
            this.InvokeStringMethod(obj.GetType().AssemblyQualifiedName, method);
        }

         /* Enables to invoke any method from any object runtime */
        public string InvokeStringMethod(string typeName, string methodName)
        {
            // Get the Type for the class
            Type calledType = Type.GetType(typeName);

            // Invoke the method itself. The string returned by the method winds up in s.
            String s = (String)calledType.InvokeMember(methodName,
                BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public,
                null, null, null);

            // Return the string that was returned by the called method.
            return s;
        }
    }
}
