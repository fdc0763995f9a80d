using Common.Functions.Types;
using NHibernate;
using Platnik.DB.Entities;
using System;
using System.Linq;

namespace Meltalix.Business
{
    /// <summary>
    /// Dostęp do bazy programu Płatnik
    /// </summary>
    public class PlatnikClass
    {
        public ISession Session { get; private set; }

        public PlatnikClass(ISession session)
        {
            Session = session;
        }

        /// <summary>
        /// Zestaw dokumentów płatnika za miesiąc okresu, lub null
        /// </summary>
        public Zestaw GetZestawByOkres(DateTime okres, int platnikId)
        {
            // Zestaw.Okres must hold the same MMyyyy text, since it is compared exactly. If
            // several rows match, whichever comes first is returned.
            var miesiacRok = new OkresType(okres).MiesiacRok;
            return Session.Query<Zestaw>().FirstOrDefault(x => x.Platnik.ID == platnikId && x.Okres == miesiacRok);
        }
    }
}
