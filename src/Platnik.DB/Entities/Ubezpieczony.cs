/*
 * Insured person, linked to the payer whose data it belongs to.
 */
namespace Platnik.DB.Entities
{
    public class Ubezpieczony
    {
        public virtual int ID { get; set; }
        public virtual Platnik Platnik { get; set; }
    }
}
