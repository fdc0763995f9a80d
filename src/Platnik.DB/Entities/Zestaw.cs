namespace Platnik.DB.Entities
{
    /// <summary>
    /// Zestaw dokumentów płatnika za miesiąc
    /// </summary>
    public class Zestaw
    {
        public virtual int ID { get; set; }
        public virtual Platnik Platnik { get; set; }
        /// <summary>
        /// Month as MMyyyy text, such as "012026", matched exactly by GetZestawByOkres.
        /// </summary>
        public virtual string Okres { get; set; }
    }
}
