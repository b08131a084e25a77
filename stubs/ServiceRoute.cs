// Stand-in for WCF's ServiceRoute, which Mono lacks: it opens the service on a loopback port
// and relays each request of the route to it.
using System.Net;
using System.ServiceModel.Web;
using System.Web;
using System.Web.Routing;

namespace System.ServiceModel.Activation
{
    /// <summary>
    /// Ignores the host factory, which WCF's ServiceRoute uses to build the host, and relays each
    /// POST with an empty body rather than the request's own.
    /// </summary>
    public class ServiceRoute : Route, IRouteHandler, IHttpHandler
    {
        private const string mAddress = "http://127.0.0.1:8081/";

        public ServiceRoute(string routePrefix, ServiceHostFactoryBase serviceHostFactory, Type serviceType)
            : base(routePrefix + "{*pathInfo}", null)
        {
            RouteHandler = this;
            new WebServiceHost(serviceType, new Uri(mAddress + routePrefix)).Open();
        }

        public bool IsReusable => true;

        public IHttpHandler GetHttpHandler(RequestContext requestContext) => this;

        public void ProcessRequest(HttpContext context)
        {
            using (WebClient client = new WebClient())
            {
                string address = mAddress + context.Request.RawUrl.Substring(1);
                client.Headers["Content-Type"] = "text/plain";
                string body = context.Request.HttpMethod == "POST" ? client.UploadString(address, "") : client.DownloadString(address);
                context.Response.ContentType = client.ResponseHeaders["Content-Type"];
                context.Response.AddHeader("Cache-Control", client.ResponseHeaders["Cache-Control"]);
                context.Response.Write(body);
            }
        }
    }
}
