namespace Platnik.DB.Entities
{
    /// <summary>
    /// Ubezpieczony w raporcie ZUS RCA
    /// </summary>
    public class UbezpZusRCA
    {
        public virtual int ID { get; set; }
        /// <summary>
        /// Contribution amount. It is 0 when not set.
        /// </summary>
        public virtual decimal IiiB14KwsklwypR { get; set; }
    }
}
