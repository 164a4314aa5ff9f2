/*
 * Serves the admin area. log compares the posted name and password with each stored admin row and,
 * on a match, sets Session["user"] to "on". main and del check that flag before listing or
 * deleting blood records; without it they send the visitor to the login page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BloodDonation.Models;

namespace BloodDonation.Controllers
{
    public class AdminController : Controller
    {
        Database1Entities4 mc = new Database1Entities4();
        // GET: Admin
        public ActionResult Index()
        {
            return View();
        }
        public ActionResult login()
        {
            return View();
        }
        public ActionResult main()
        {
            if (Session["user"]!=null && Session["user"].Equals("on") )
            {
               return View(mc.bloods.ToList());
            }
                return View("login");
        }


        public ActionResult log()
        {
            string name = Request.Form["n"];
            string password = Request.Form["password"];

            admin[] a = mc.admins.ToArray();
            for(int i = 0; i < a.Length; i++)
            {
                if (a[i].name.Equals(name) && a[i].password.Equals(password))
                {
                    Session["user"] = "on";
                    return RedirectToAction("main");
                }
            }
            return RedirectToAction("login");
        }
        // POST: Delete 
        [HttpPost]
        public ActionResult del()
        {
            if (Session["user"] != null && Session["user"].Equals("on"))
            {

                string id = Request["id"];
                // Convert.ToInt32 turns a missing id into 0 and throws on non-numeric text. If
                // Find returns no record, nothing is removed and SaveChanges has nothing to write.
                int did = Convert.ToInt32(id);
                blood dele = mc.bloods.Find(did);
                if (dele != null)
                    mc.bloods.Remove(dele);
                mc.SaveChanges();
                return RedirectToAction("main");
            }
            else
            {
                return RedirectToAction("login");
            }

        }
    }
}
