/*
 * For each month of the given year, finds each payer's first ZusRCA document for that period. It
 * counts the insured entries with a positive IiiB14KwsklwypR and adds that count to one IWAItem
 * per payer short name. The items are then sorted so payers with IwaWymagane "TAK" come first.
 */
using Meltalix.Business;
using System.Collections.Generic;
using Zeus.Analizer.Items;
using Zeus.Analizer.Params;
using System;
using System.Linq;
using Platnik.DB.Entities;
using Common.Functions.Types;
using Zeus.Utils;

namespace Zeus.Analizer
{
    /// <summary>
    /// Analiza liczby ubezpieczonych płatników pod kątem obowiązku IWA
    /// </summary>
    public class IWAAnalizer : PlatnikCoreAnalizer
    {
        public List<IWAItem> Items { get; private set; }

        public IWAAnalizer() : base()
        {
            Items = new List<IWAItem>();
        }

        public override void DoAnalize(IParams par)
        {
            base.DoAnalize(par);

            Items.Clear();

            var p = (IwaParams)par;

            for (int i = 1; i <= 12; i++)
            {
                // Rok must parse as an integer; Convert.ToInt32 throws on the default empty
                // string.
                var okres = new OkresType(new DateTime(Convert.ToInt32(p.Rok), i, 1));

                foreach (var platnik in p.Platnicy)
                {
                    // FirstOrDefault takes at most one document per payer and month. A month with
                    // no match adds nothing, yet IWAItem still divides the yearly total by 12.
                    var analizowanyDokument = PlatnikClass.Session.Query<ZusRCA>().FirstOrDefault(x => x.Platnik.ID == platnik.PlatnikId && x.I12Okrrozl == okres.MiesiacRok && x.I11Idraps == "01");
                    if (analizowanyDokument != null)
                    {
                        // Items are matched by NazwaSkr, so payers sharing a short name are summed
                        // into one item.
                        var iwa = Items.FirstOrDefault(c => c.PlatnikNazwa == platnik.NazwaSkr);
                        if (iwa == null)
                        {
                            iwa = new IWAItem() { PlatnikNazwa = platnik.NazwaSkr };
                            Items.Add(iwa);
                        }

                        var iloscPracownikow = analizowanyDokument.UbezpZusRCA.Count(x => x.IiiB14KwsklwypR > 0);
                        iwa.IloscPracownikow += iloscPracownikow;                        
                    }
                }
            }
            this.Items = Items.OrderByDescending(c => c.IwaWymagane).ToList();
        }
    }
}
