/*
 * For each given payer, loads its insured persons and takes each person's latest UbezpPodleganie
 * by Dataod. Only the codes "0540", "0570" and "0590" are handled, and each shifts Dataod by a
 * fixed number of months. When the shifted date falls in the report's month and year, an item with
 * the payer name, start date and code is recorded. The items end up sorted by payer name.
 */
using Meltalix.Business;
using System.Collections.Generic;
using Zeus.Analizer.Items;
using Zeus.Analizer.Params;
using System;
using Platnik.DB.Entities;
using System.Linq;

namespace Zeus.Analizer
{
    /// <summary>
    /// Analiza zgłoszeń do Kodów Zgłoszeń
    /// </summary>
    public class ZgloszeniaDlaKodowAnalizer : PlatnikCoreAnalizer
    {
        public List<ZgloszeniaDlaKodowItem> Items { get; private set; }

        public ZgloszeniaDlaKodowAnalizer() : base()
        {
            Items = new List<ZgloszeniaDlaKodowItem>();
        }

        public override void DoAnalize(IParams p)
        {
            base.DoAnalize(p);

            Items.Clear();

            var analizerParams = (ZgloszeniaDlaKodowParams)p;

            foreach (var platnik in analizerParams.Platnicy)
            {

                var pracownicy = PlatnikClass.Session.Query<Ubezpieczony>().Where(x => x.Platnik.ID == platnik.PlatnikId).ToList();
                if (pracownicy.Count > 0)
                {
                    foreach (var pracownik in pracownicy)
                    {
                        // Only the newest record counts; a person's earlier records are ignored
                        // even if they carry a handled code.
                        var podleganie = PlatnikClass.Session.Query<UbezpPodleganie>().Where(x => x.Ubezpieczony.ID == pracownik.ID).OrderByDescending(c => c.Dataod).FirstOrDefault();

                        if (podleganie != null)
                        {
                            // Today is only an initial value: every handled code overwrites it,
                            // and every other code leaves through the default branch.
                            var dataKoniecDoAnaliza = DateTime.Today;
                            switch (podleganie.Kodtytub)
                            {
                                case "0540":
                                    // Dataod must be set for the handled codes; .Value on a null
                                    // Dataod throws InvalidOperationException.
                                    dataKoniecDoAnaliza = podleganie.Dataod.Value.AddMonths(7);
                                    break;
                                case "0570":
                                    dataKoniecDoAnaliza = podleganie.Dataod.Value.AddMonths(25);
                                    break;
                                case "0590":
                                    dataKoniecDoAnaliza = podleganie.Dataod.Value.AddMonths(13);
                                    break;
                                default:
                                    // A continue inside a switch moves on to the next insured
                                    // person, so other codes add no item.
                                    continue;
                            }

                            // Only month and year are compared. A Dataod in March with code "0540"
                            // becomes October of the same year and matches any report date in that
                            // October.
                            if (dataKoniecDoAnaliza.ToString("MMyyyy") == analizerParams.DataRaportu.ToString("MMyyyy"))
                            {
                                Items.Add(new ZgloszeniaDlaKodowItem()
                                {
                                    PlatnikNazwa = platnik.NazwaSkr,
                                    DataOd = podleganie.Dataod.Value,
                                    KodZgloszenia = podleganie.Kodtytub
                                });
                            }
                        }
                    }
                }
            }

            // OrderBy is stable, so the entries of one payer keep the order in which they were
            // added.
            this.Items = Items.OrderBy(x => x.PlatnikNazwa).ToList();
        }
    }
}
