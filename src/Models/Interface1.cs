/*
 * Abstraction for storing a new blood record, implemented by BloodRepository.
 */
using System.Web;

namespace BloodDonation.Models
{
    public interface Interface1
    {
        void save(blood b);
    }
}
