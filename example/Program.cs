/*
 * Runs four analyses against a Płatnik database and a Zeus database given on the command line,
 * then prints their results. Main opens both SQLite files through Baza.Otworz and builds the payer
 * list once. That list goes to the IWA and registration analyses, while the send report and
 * missing-set analyses take only the month. Every analysis goes through Uruchom, which calls Init
 * before DoAnalize and returns the same object so its results can be read.
 */
using Meltalix.Business;
using Platnik.DB.Items;
using System;
using System.Globalization;
using System.Linq;
using Zeus.Analizer.Params;
using Zeus.Utils;

namespace Zeus.Analizer.Przyklad
{
    /// <summary>
    /// Cztery analizy na bazie Płatnika i bazie Zeusa: plik-platnik.db plik-zeus.db rrrr-MM
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // A missing file is not an error, since Baza.Otworz creates it with an empty schema.
            var platnikClass = new PlatnikClass(Baza.Otworz(args[0]));
            var contextApp = new ContextApp { DbSession = Baza.Otworz(args[1]) };
            // Parsing yyyy-MM gives the first day of that month, e.g. 2026-01 becomes 2026-01-01.
            var okres = DateTime.ParseExact(args[2], "yyyy-MM", CultureInfo.InvariantCulture);
            // ToList runs the query first, so the projection to PlatnikItem happens in memory.
            var platnicy = platnikClass.Session.Query<Platnik.DB.Entities.Platnik>().ToList()
                .Select(x => new PlatnikItem { PlatnikId = x.ID, NazwaSkr = x.NazwaSkr }).ToList();

            var iwa = Uruchom(new IWAAnalizer(), platnikClass, contextApp, new IwaParams { Platnicy = platnicy, Rok = okres.Year.ToString() });
            Console.WriteLine("IWA:");
            foreach (var item in iwa.Items)
            {
                Console.WriteLine($"  {item.PlatnikNazwa}: {item.IloscPracownikow}, średnio {item.SredniaIloscPrac}, IWA {item.IwaWymagane}");
            }

            var zgloszenia = Uruchom(new ZgloszeniaDlaKodowAnalizer(), platnikClass, contextApp, new ZgloszeniaDlaKodowParams { Platnicy = platnicy, DataRaportu = okres });
            Console.WriteLine("Zgłoszenia kończące się:");
            foreach (var item in zgloszenia.Items)
            {
                Console.WriteLine($"  {item.PlatnikNazwa}: {item.KodZgloszenia} od {item.DataOd:yyyy-MM-dd}");
            }

            var wysylki = Uruchom(new RaportZeusWysylkiAnalizer(), platnikClass, contextApp, new RaportZeusParams { Okres = okres });
            Console.WriteLine($"Wysłane: {wysylki.Result.IloscDok}, czas pracy {wysylki.Result.CzasPracy}");

            var brakZestawu = Uruchom(new BrakZestawuAnalizer(), platnikClass, contextApp, new BrakZestawuParams { Okres = okres });
            Console.WriteLine("Płatnicy bez zestawu:");
            foreach (var klientPlatnik in brakZestawu.KlienciBezZestawu)
            {
                // Links carry only a payer ID, so the name comes from platnicy; with no match, ?.
                // yields null and only the indent is printed.
                Console.WriteLine("  " + platnicy.FirstOrDefault(x => x.PlatnikId == klientPlatnik.PlatnikId)?.NazwaSkr);
            }
        }

        /// <summary>
        /// Analiza tak, jak uruchamia ją program: Init, potem DoAnalize
        /// </summary>
        public static T Uruchom<T>(T analizer, PlatnikClass platnikClass, ContextApp contextApp, IParams p) where T : IPlatnikAnalizer
        {
            analizer.Init(platnikClass, contextApp);
            analizer.DoAnalize(p);
            return analizer;
        }
    }
}
