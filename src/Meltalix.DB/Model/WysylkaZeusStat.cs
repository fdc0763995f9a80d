/*
 * One send of documents from Zeus: its moment, document count and working time in seconds.
 */
using System;

namespace Meltalix.DB.Model
{
    /// <summary>
    /// Wysyłka dokumentów z Zeusa
    /// </summary>
    public class WysylkaZeusStat
    {
        public virtual int ID { get; set; }
        public virtual DateTime DataWysylki { get; set; }
        public virtual int IloscWyslanych { get; set; }
        public virtual double TotalSeconds { get; set; }
    }
}
