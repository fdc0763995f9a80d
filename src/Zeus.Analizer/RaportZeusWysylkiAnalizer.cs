/*
 * Sums the document counts and working seconds of all WysylkaZeusStat records sent within one
 * month, and stores both in Result.
 */
using Meltalix.Business;
using Meltalix.DB.Model;
using Zeus.Analizer.Items;
using Zeus.Analizer.Params;
using System.Linq;
using Common.Functions;
using System;

namespace Zeus.Analizer
{
    /// <summary>
    /// Raport wysyłek za wybrany miesiąc
    /// </summary>
    public class RaportZeusWysylkiAnalizer : PlatnikCoreAnalizer
    {
        public RaportZeusResultItem Result { get; private set; }

        public RaportZeusWysylkiAnalizer() : base()
        {
            Result = new RaportZeusResultItem();
        }

        public override void DoAnalize(IParams p)
        {
            var rp = (RaportZeusParams)p;


            // The bounds come from the CustomDateTime helpers, and the query compares both ends
            // inclusively.
            var start = CustomDateTime.FirstMonthDay(rp.Okres);
            var end = CustomDateTime.EndDay(CustomDateTime.LastMonthDay(start));

            var wysylki = contextApp.DbSession.Query<WysylkaZeusStat>().Where(x => x.DataWysylki >= start && x.DataWysylki <= end).ToList();

            Result.IloscDok = wysylki.Sum(c => c.IloscWyslanych);
            var span = TimeSpan.FromSeconds(wysylki.Sum(x => x.TotalSeconds));
            // Hours are total hours including full days and are not wrapped at 24: 90061 seconds
            // is 1 day 1:01:01 and prints as "25:01:01".
            Result.CzasPracy = span.Days*24 + span.Hours + ":" + span.Minutes.ToString("00") + ":" + span.Seconds.ToString("00");
        }
    }
}
