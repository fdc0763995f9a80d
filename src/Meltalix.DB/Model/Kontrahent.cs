/*
 * Office client whose payer links are saved with it through the cascading bag.
 */
using System.Collections.Generic;

namespace Meltalix.DB.Model
{
    /// <summary>
    /// Klient biura
    /// </summary>
    public class Kontrahent
    {
        public virtual int ID { get; set; }
        public virtual IList<KlientPlatnik> KlienciPlatnik { get; set; } = new List<KlientPlatnik>();
    }
}
