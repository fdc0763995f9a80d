/*
 * RaportZeusWysylkiAnalizer input: a date selecting the reported month.
 */
using System;
using Zeus.Analizer.Params;

namespace Zeus.Analizer.Params
{
    public class RaportZeusParams : IParams
    {
        public DateTime Okres { get; set; }
    }
}
