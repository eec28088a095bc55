// Stand-in for the activation web service that the SOAP proxy in Bradadex.Licensing
// (WebService/LicenseServer.cs) calls. As a licence server stand-in it always refuses: every
// ActivateLicense request is answered InvalidLicenseCode with no signature, and the refused
// request is printed. Usage: mono LicenseServer.exe PORT (it listens on http://localhost:PORT/).
using System;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace LicenseServer
{
   static class Program
   {
      private const string _soapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
      private const string _serviceNamespace = "http://bradadex.example/";

      static int Main(string[] args)
      {
         int port;
         if (args.Length != 1 || !int.TryParse(args[0], out port))
         {
            Console.Error.WriteLine("usage: LicenseServer.exe PORT");
            return 2;
         }

         HttpListener listener = new HttpListener();
         listener.Prefixes.Add(string.Format("http://localhost:{0}/", port));
         listener.Start();
         Console.WriteLine("Licence server stand-in listening on http://localhost:{0}/", port);

         while (true)
         {
            Answer(listener.GetContext());
         }
      }

      private static void Answer(HttpListenerContext context)
      {
         int status = 200;
         string body;
         try
         {
            XmlDocument request = new XmlDocument();
            request.Load(context.Request.InputStream);
            XmlNamespaceManager names = new XmlNamespaceManager(request.NameTable);
            names.AddNamespace("soap", _soapNamespace);
            names.AddNamespace("b", _serviceNamespace);

            XmlNode call = request.SelectSingleNode("/soap:Envelope/soap:Body/b:ActivateLicense", names);
            if (call == null)
            {
               throw new InvalidOperationException("Only ActivateLicense is served.");
            }

            Console.WriteLine("Refused activation: product {0}, licence code {1}, system {2}",
               call.SelectSingleNode("b:productID", names)?.InnerText,
               call.SelectSingleNode("b:licenseCode", names)?.InnerText,
               call.SelectSingleNode("b:systemID", names)?.InnerText);

            body = "<ActivateLicenseResponse xmlns=\"" + _serviceNamespace + "\">" +
               "<ActivateLicenseResult>InvalidLicenseCode</ActivateLicenseResult>" +
               "</ActivateLicenseResponse>";
         }
         catch (Exception ex)
         {
            status = 500;
            body = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>" +
               SecurityElement.Escape(ex.Message) + "</faultstring></soap:Fault>";
         }

         byte[] response = Encoding.UTF8.GetBytes(
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<soap:Envelope xmlns:soap=\"" + _soapNamespace + "\"><soap:Body>" + body +
            "</soap:Body></soap:Envelope>");
         context.Response.StatusCode = status;
         context.Response.ContentType = "text/xml; charset=utf-8";
         context.Response.ContentLength64 = response.Length;
         context.Response.OutputStream.Write(response, 0, response.Length);
         context.Response.Close();
      }
   }
}
