/*
 * IWAAnalizer input: payers to scan and the year as an integer string.
 */
using Platnik.DB.Items;
using System.Collections.Generic;

namespace Zeus.Analizer.Params
{
    public class IwaParams : IParams
    {
        public List<PlatnikItem> Platnicy { get; set; } = new List<PlatnikItem>();
        public string Rok { get; set; } = string.Empty;
    }
}
