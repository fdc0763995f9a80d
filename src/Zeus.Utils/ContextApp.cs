using NHibernate;

namespace Zeus.Utils
{
    /// <summary>
    /// Kontekst aplikacji Zeus
    /// </summary>
    public class ContextApp
    {
        /// <summary>
        /// Sesja bazy danych Zeusa
        /// </summary>
        public ISession DbSession { get; set; }
    }
}
