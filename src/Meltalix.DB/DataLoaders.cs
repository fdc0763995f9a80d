using Meltalix.DB.Model;
using NHibernate;
using System.Collections.Generic;
using System.Linq;

namespace Meltalix.DB
{
    public static class DataLoaders
    {
        /// <summary>
        /// Kontrahenci (klienci biura) z bazy Zeusa
        /// </summary>
        public static List<Kontrahent> LoadKontrahenci(ISession session)
        {
            // Loads every row with no filter. An empty table gives an empty list.
            return session.Query<Kontrahent>().ToList();
        }
    }
}
