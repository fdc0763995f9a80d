/*
 * BrakZestawuAnalizer input: the period whose set is checked.
 */
using System;
using Zeus.Analizer.Params;

namespace Zeus.Analizer.Params
{
    public class BrakZestawuParams : IParams
    {
        public DateTime Okres { get; set; }
    }
}
