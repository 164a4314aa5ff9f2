/*
 * Admin account row that AdminController checks name and password against.
 */
using System.Web;

namespace BloodDonation.Models
{
    public class admin
    {
        public int Id { get; set; }
        public string name { get; set; }
        public string password { get; set; }
    }
}
