using System;

namespace Platnik.DB.Entities
{
    /// <summary>
    /// Podleganie ubezpieczonego pod kodem tytułu ubezpieczenia
    /// </summary>
    public class UbezpPodleganie
    {
        public virtual int ID { get; set; }
        public virtual Ubezpieczony Ubezpieczony { get; set; }
        public virtual DateTime? Dataod { get; set; }
        /// <summary>
        /// Kept as text so leading zeros such as in "0540" survive.
        /// </summary>
        public virtual string Kodtytub { get; set; }
    }
}
