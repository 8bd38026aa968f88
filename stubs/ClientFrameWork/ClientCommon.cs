// Stand-in for the MES client framework's remoting helper (Core.Mes.ClientFrameWork.ClientCommon):
// instead of calling an application server over the network it runs the server replacement class
// (stubs/Servers) in this process, found by its full name.
using System;
using System.Reflection;

namespace Core.Mes.ClientFrameWork
{
    public static class ClientCommon
    {
        public static readonly RemotingHelp _RemotingHelp = new RemotingHelp();
    }

    public class RemotingHelp
    {
        /// <summary>
        /// Calls method of className on the server; a failure is returned as the message text and
        /// the result is null.
        /// </summary>
        public object ExecuteMethod(string server, string className, string method, object[] args, ref string message)
        {
            try
            {
                Type type = typeof(RemotingHelp).Assembly.GetType(className, true);
                object target = Activator.CreateInstance(type);
                return type.GetMethod(method).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                message = ex.InnerException.Message;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            return null;
        }
    }
}
