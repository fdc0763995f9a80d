/*
 * RCA report of a payer, with its period as MMRRRR text, its identifier and its insured list saved
 * by cascade.
 */
using System.Collections.Generic;

namespace Platnik.DB.Entities
{
    /// <summary>
    /// Raport ZUS RCA
    /// </summary>
    public class ZusRCA
    {
        public virtual int ID { get; set; }
        public virtual Platnik Platnik { get; set; }
        public virtual string I11Idraps { get; set; }
        public virtual string I12Okrrozl { get; set; }
        public virtual IList<UbezpZusRCA> UbezpZusRCA { get; set; } = new List<UbezpZusRCA>();
    }
}
