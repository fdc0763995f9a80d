/*
 * ZgloszeniaDlaKodowAnalizer input: payers to scan and the date whose month and year must match.
 */
using Platnik.DB.Items;
using System;
using System.Collections.Generic;

namespace Zeus.Analizer.Params
{
    public class ZgloszeniaDlaKodowParams : IParams
    {
        public DateTime DataRaportu { get; set; }
        public List<PlatnikItem> Platnicy { get; set; } = new List<PlatnikItem>();
    }
}
