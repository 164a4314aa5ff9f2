/*
 * Returns the site's static pages (home, FAQ, admin and contact). Each action renders its default
 * view with no model and no database access.
 */
using System;
using System.Runtime.Remoting.Lifetime;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using BloodDonation.Models;

namespace BloodDonation.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
        public ActionResult faq()
        {
            return View();
        }
        public ActionResult Admin()
        {
            return View();
        }
        public ActionResult contact()
        {
            return View();
        }
    }
}
