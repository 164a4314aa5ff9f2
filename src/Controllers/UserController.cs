/*
 * Handles the public donor pages. create saves a posted blood record through the injected
 * Interface1, then redirects to donate with a TempData flag that donate turns into a success
 * message. find filters donors by the city and group taken from the request, using its own
 * context. pic stores uploaded files whose extension matches an installed image decoder.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BloodDonation.Models;

namespace BloodDonation.Controllers
{
    public class UserController : Controller
    {
        Database1Entities4 mc = new Database1Entities4();
        /// <summary>
        /// Supplied by Ninject, which binds Interface1 to BloodRepository.
        /// </summary>
        private Interface1 r;
        public UserController(Interface1 inter)
        {
            r = inter;
        }

        //Post: create
        [HttpPost]
        public ActionResult create(blood b)
        {
            r.save(b);
            // TempData lasts through one redirect, so the message shows only on the donate view
            // reached right after a save.
            TempData["added"] = 1;
            return RedirectToAction("donate");
        }
        public ActionResult donate()
        {
            if(TempData["added"] != null)
            {
                ViewData["show"] = "Record Successfully Added.";
            }
            return View();
        }


        public ActionResult show()
        {
            return View();
        }
        public ActionResult find()
        {
            var query = new
            {
                city = Request["cname"],
                group = Request["group"]

            };
            List<blood> lst = mc.bloods.Where( m => m.city == query.city && m.bgroup == query.group).ToList();
            if (lst.Count>0)
            {
                ViewBag.msg = "";
            } else if(query.city != null)
            {
                ViewBag.msg = "Record Not Found.";

             }

            return View(lst);


        }
        [HttpPost]
        public ActionResult pic()
        {
            for (int i = 0; i < Request.Files.Count; i++)
            {
                HttpPostedFileBase file = Request.Files[i];
                // GetFileName drops any directory part sent by the client, so every file lands
                // directly in ~/Files and replaces a file of the same name.
                string fileName = Path.GetFileName(file.FileName);
                if (!IsImageFileName(fileName))
                {
                    continue;
                }
                file.SaveAs(Server.MapPath("~/Files/" + fileName));
            }
            return RedirectToAction("donate");
        }

        private static bool IsImageFileName(string fileName)
        {
            string ext = Path.GetExtension(fileName);
            if (string.IsNullOrEmpty(ext))
            {
                return false;
            }
            // Decoders list patterns such as "*.JPG;*.JPEG". Trimming the star leaves ".JPG",
            // which is compared case-insensitively, so "photo.jpeg" passes and "notes.txt" does
            // not.
            return ImageCodecInfo.GetImageDecoders()
                .SelectMany(c => (c.FilenameExtension ?? string.Empty).Split(';'))
                .Any(p => string.Equals(p.Trim().TrimStart('*'), ext, StringComparison.OrdinalIgnoreCase));
        }
    }
}
