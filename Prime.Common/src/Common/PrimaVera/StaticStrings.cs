/*
 * Turns an exception into display text: an EndpointNotFoundException when isFrontEnd is false, or
 * a FaultException when it is true, becomes a German message naming a web service address found in
 * the exception text, and any other case returns ex.ToString().
 */
using System;
using System.ServiceModel;
using Prime.Resources;

namespace Prime.Common.PrimaVera
{
    public class StaticStrings
    {
        public static string ExceptionEvalutaion(Exception ex, bool isFrontEnd)
        {
            string result = ex.ToString();
            if ((isFrontEnd == false && ex is EndpointNotFoundException) || (isFrontEnd && ex is FaultException))
            {
                string webServiceUri = String.Empty;
                string[] strs = ex.ToString().Split(' ');
                // Takes the first space-separated token of the exception text that contains
                // "http", as is, with any punctuation attached; if none does, the address stays
                // empty.
                foreach (string link in strs)
                    if (link.Contains("http"))
                    {
                        webServiceUri = link;
                        break;
                    }
                result = string.Format("Der WebService {0} konnte nicht erreicht werden", webServiceUri);
            }
            return result;
        }
    }
}
