/*
 * Donor record fields, plus a repository that stores one record by adding it to a new context and
 * saving at once.
 */
using System.Web;

namespace BloodDonation.Models
{
    public class blood
    {
        public int Id { get; set; }
        public string name_ { get; set; }
        public string fname { get; set; }
        public string cnic { get; set; }
        public string gender { get; set; }
        public string bgroup { get; set; }
        public string city { get; set; }
        public string cellno { get; set; }
        public string address { get; set; }
        public string lddate { get; set; }
    }
    public class BloodRepository : Interface1
    {
        public void save(blood b)
        {
            // A new context on each call means every save commits independently of any other
            // context.
            Database1Entities4 mc = new Database1Entities4();
            mc.bloods.Add(b);
            mc.SaveChanges();
        }
    }

}
