using Meltalix.DB;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Dialect;
using NHibernate.Driver;
using NHibernate.Tool.hbm2ddl;
using System.IO;

namespace Zeus.Analizer.Przyklad
{
    /// <summary>
    /// Plik SQLite w miejsce bazy programu Płatnik lub bazy Zeusa
    /// </summary>
    public static class Baza
    {
        /// <summary>
        /// Otwiera sesję na pliku; w nowym pliku tworzy schemat z mapowania
        /// </summary>
        public static ISession Otworz(string plik)
        {
            // Driver, dialect and mapping all go into cfg before SchemaExport and
            // BuildSessionFactory, because both of those read from it.
            var cfg = new Configuration().DataBaseIntegration(db =>
            {
                db.Driver<SQLite20Driver>();
                db.Dialect<SQLiteDialect>();
                db.ConnectionString = "Data Source=" + plik;
            });
            cfg.AddMapping(Mapowanie.Utworz());
            // Checked before any connection opens, because SQLite creates the file on connect. An
            // existing file is taken as already holding the schema.
            if (!File.Exists(plik))
            {
                new SchemaExport(cfg).Create(false, true);
            }
            return cfg.BuildSessionFactory().OpenSession();
        }
    }
}
