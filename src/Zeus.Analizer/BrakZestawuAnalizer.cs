/*
 * Collects each client-payer link whose payer has no set for the chosen period. It walks all
 * contractors loaded through the application database session and asks PlatnikClass for each
 * payer's set. Links without a set gather in KlienciBezZestawu.
 */
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.DB.Model;
using System.Collections.Generic;
using Zeus.Analizer.Params;
using Zeus.Utils;

namespace Zeus.Analizer
{
    /// <summary>
    /// Analiza klientów bez zestawu za wybrany okres
    /// </summary>
    public class BrakZestawuAnalizer : PlatnikCoreAnalizer
    {

        public List<KlientPlatnik> KlienciBezZestawu { get; set; } = new List<KlientPlatnik>();

        public override void DoAnalize(IParams p)
        {
            base.DoAnalize(p);
            var analizerParams = (BrakZestawuParams)p;
            foreach (var klient in DataLoaders.LoadKontrahenci(contextApp.DbSession))
            {
                // Each payer link of a client is checked on its own, so one client can add several
                // entries.
                foreach (var platnikKlienta in klient.KlienciPlatnik)
                {
                    var zestaw = PlatnikClass.GetZestawByOkres(analizerParams.Okres, platnikKlienta.PlatnikId);
                    if (zestaw == null)
                    {
                        KlienciBezZestawu.Add(platnikKlienta);
                    }
                }
            }
        }
    }
}
