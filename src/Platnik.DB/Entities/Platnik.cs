/*
 * Payer from the Płatnik database, with its ID assigned on save.
 */
namespace Platnik.DB.Entities
{
    public class Platnik
    {
        public virtual int ID { get; set; }
        public virtual string NazwaSkr { get; set; }
    }
}
