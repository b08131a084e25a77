/*
 * Registers the WordStore service at application startup so its web operations are reachable from
 * the site root.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.Routing;
using System.ServiceModel.Activation;

namespace AjaxWcf
{
    public class Global : System.Web.HttpApplication
    {

        protected void Application_Start(object sender, EventArgs e)
        {
            RouteTable.Routes.Add(new ServiceRoute("", new WebServiceHostFactory(), typeof(WordStore)));
        }
    }
}
