namespace Meltalix.DB.Model
{
    /// <summary>
    /// Płatnik klienta biura
    /// </summary>
    public class KlientPlatnik
    {
        public virtual int ID { get; set; }
        /// <summary>
        /// A plain number, not a reference, because Platnik lives in the other database file.
        /// </summary>
        public virtual int PlatnikId { get; set; }
    }
}
