/*
 * Tests the four analyses end to end on temporary SQLite files. Each test saves entities into
 * fresh Płatnik and Zeus files with Plik, runs an analysis through Program.Uruchom as Main does,
 * and checks formatted results. Payer IDs exist only after Plik saves the payers, so anything
 * reading alfa.ID or beta.ID, Platnicy included, must run after that call.
 */
using Meltalix.Business;
using Meltalix.DB.Model;
using Platnik.DB.Entities;
using Platnik.DB.Items;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using Zeus.Analizer.Params;
using Zeus.Analizer.Przyklad;
using Zeus.Utils;

namespace Zeus.Analizer.Tests
{
    public class AnalizerTests
    {
        /// <summary>
        /// xUnit builds a new class instance per test, so each test saves fresh payer objects that
        /// have no ID yet.
        /// </summary>
        private readonly Platnik.DB.Entities.Platnik alfa = new Platnik.DB.Entities.Platnik { NazwaSkr = "Alfa" };
        private readonly Platnik.DB.Entities.Platnik beta = new Platnik.DB.Entities.Platnik { NazwaSkr = "Beta" };

        [Fact]
        public void IwaLiczyUbezpieczonychZRaportowRcaRoku()
        {
            // Beta's February report carries identifier 02, and its third report is from 2025.
            var platnikPlik = Plik(alfa, beta, Rca(alfa, "012026", "01", 57), Rca(alfa, "022026", "01", 57),
                Rca(beta, "012026", "01", 100), Rca(beta, "022026", "02", 100), Rca(beta, "032025", "01", 100));

            var iwa = Uruchom(new IWAAnalizer(), platnikPlik, Plik(), new IwaParams { Platnicy = Platnicy(), Rok = "2026" });

            // Alfa's 114 is 57 from each of two reports, so the entry without contribution is
            // expected not to count. Beta's 100 comes from its January report alone. Results come
            // out Alfa first although Platnicy lists Beta first.
            Assert.Equal(new[] { "Alfa 114 10 TAK", "Beta 100 8 NIE" },
                iwa.Items.Select(x => $"{x.PlatnikNazwa} {x.IloscPracownikow} {x.SredniaIloscPrac} {x.IwaWymagane}"));
        }

        [Fact]
        public void ZgloszeniaKonczaceSieWMiesiacuRaportu()
        {
            var platnikPlik = Plik(alfa, beta, Ubezpieczony(beta, "0540 2026-01-10"), Ubezpieczony(alfa, "0570 2024-07-01"),
                Ubezpieczony(alfa, "0590 2025-07-01"), Ubezpieczony(alfa, "0110 2026-01-10"), Ubezpieczony(alfa, "0540 2026-01-01", "0110 2026-03-01"));

            var zgloszenia = Uruchom(new ZgloszeniaDlaKodowAnalizer(), platnikPlik, Plik(),
                new ZgloszeniaDlaKodowParams { Platnicy = Platnicy(), DataRaportu = new DateTime(2026, 8, 15) });

            // Insured whose latest registration is 0110 are expected to be left out, including the
            // one whose January 0540 was followed by 0110 in March.
            Assert.Equal(new[] { "Alfa 0570 2024-07-01", "Alfa 0590 2025-07-01", "Beta 0540 2026-01-10" },
                zgloszenia.Items.Select(x => $"{x.PlatnikNazwa} {x.KodZgloszenia} {x.DataOd:yyyy-MM-dd}"));
        }

        [Fact]
        public void WysylkiZMiesiacaZCzasemPracyWGodzinach()
        {
            // Two sends sit on the first and last second of January 2026, and two lie one second
            // outside it.
            var zeusPlik = Plik(Wysylka("2026-01-01 00:00:00", 5, 50000), Wysylka("2026-01-31 23:59:59", 3, 40000),
                Wysylka("2025-12-31 23:59:59", 100, 1000), Wysylka("2026-02-01 00:00:00", 100, 1000));

            // Okres falls mid-month, and the whole month of that date is expected to be covered.
            var wysylki = Uruchom(new RaportZeusWysylkiAnalizer(), Plik(), zeusPlik, new RaportZeusParams { Okres = new DateTime(2026, 1, 20) });

            // 5 + 3 sends fall inside the month.
            Assert.Equal(8, wysylki.Result.IloscDok);
            // 50000 + 40000 seconds is 90000, or 25 hours, so the time is expected not to wrap at
            // 24.
            Assert.Equal("25:00:00", wysylki.Result.CzasPracy);
        }

        [Fact]
        public void BrakZestawuDlaPlatnikaBezZestawuZaMiesiac()
        {
            // Beta's only set is for December 2025, while 20 January 2026 gives period 012026.
            var platnikPlik = Plik(alfa, beta, new Zestaw { Platnik = alfa, Okres = "012026" }, new Zestaw { Platnik = beta, Okres = "122025" });
            var kontrahent = new Kontrahent();
            // alfa.ID is read only after Plik above has saved the payer and the database assigned
            // its ID.
            kontrahent.KlienciPlatnik.Add(new KlientPlatnik { PlatnikId = alfa.ID });
            kontrahent.KlienciPlatnik.Add(new KlientPlatnik { PlatnikId = beta.ID });

            var brakZestawu = Uruchom(new BrakZestawuAnalizer(), platnikPlik, Plik(kontrahent), new BrakZestawuParams { Okres = new DateTime(2026, 1, 20) });

            Assert.Equal(new[] { beta.ID }, brakZestawu.KlienciBezZestawu.Select(x => x.PlatnikId));
        }

        /// <summary>
        /// Opens both files like Main does and wraps the Zeus session in a ContextApp.
        /// </summary>
        private static T Uruchom<T>(T analizer, string platnikPlik, string zeusPlik, IParams p) where T : IPlatnikAnalizer
        {
            return Program.Uruchom(analizer, new PlatnikClass(Baza.Otworz(platnikPlik)), new ContextApp { DbSession = Baza.Otworz(zeusPlik) }, p);
        }

        private static string Plik(params object[] encje)
        {
            // A fresh GUID name means the file doesn't exist yet, so Baza.Otworz creates the
            // schema; with no entities the result is an empty database.
            var plik = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            using (var session = Baza.Otworz(plik))
            using (var transakcja = session.BeginTransaction())
            {
                // Arrays from the Ubezpieczony helper are flattened, so the insured and its
                // registrations are each saved, insured first.
                foreach (var encja in encje.SelectMany(x => x as object[] ?? new[] { x }))
                {
                    session.Save(encja);
                }
                // Committing before the session closes writes the rows, so a later session on the
                // same file sees them.
                transakcja.Commit();
            }
            return plik;
        }

        private List<PlatnikItem> Platnicy()
        {
            // Reads IDs at call time, so it must follow Plik; Beta is listed before Alfa.
            return new[] { beta, alfa }.Select(x => new PlatnikItem { PlatnikId = x.ID, NazwaSkr = x.NazwaSkr }).ToList();
        }

        // jeden ubezpieczony bez składki
        private static ZusRCA Rca(Platnik.DB.Entities.Platnik platnik, string okres, string idraps, int ubezpieczeni)
        {
            // Prepend puts one insured with the default zero contribution ahead of the given
            // count, so a report built with 57 holds 58 entries.
            var ubezp = Enumerable.Range(0, ubezpieczeni).Select(x => new UbezpZusRCA { IiiB14KwsklwypR = 100 }).Prepend(new UbezpZusRCA());
            return new ZusRCA { Platnik = platnik, I12Okrrozl = okres, I11Idraps = idraps, UbezpZusRCA = ubezp.ToList() };
        }

        // podlegania "kod rrrr-MM-dd", od najstarszego
        private static object[] Ubezpieczony(Platnik.DB.Entities.Platnik platnik, params string[] podlegania)
        {
            var ubezpieczony = new Ubezpieczony { Platnik = platnik };
            // Each string splits at the space into code and date; the insured comes first so it is
            // saved before the registrations that reference it.
            return podlegania.Select(x => (object)new UbezpPodleganie { Ubezpieczony = ubezpieczony, Kodtytub = x.Split(' ')[0], Dataod = DateTime.Parse(x.Split(' ')[1]) })
                .Prepend(ubezpieczony).ToArray();
        }

        private static WysylkaZeusStat Wysylka(string dataWysylki, int iloscWyslanych, double totalSeconds)
        {
            return new WysylkaZeusStat { DataWysylki = DateTime.Parse(dataWysylki), IloscWyslanych = iloscWyslanych, TotalSeconds = totalSeconds };
        }
    }
}
