/*
 * Holds one payer's yearly employee total. The monthly average is rounded half away from zero and
 * decides IWA: 114 / 12 = 9.5 rounds to 10, giving "TAK".
 */
using System;

namespace Zeus.Analizer.Items
{
    /// <summary>
    /// Wynik analizy IWA dla płatnika
    /// </summary>
    public class IWAItem
    {
        public string PlatnikNazwa { get; set; } = string.Empty;
        public int IloscPracownikow { get; set; }

        public double SredniaIloscPrac => Math.Round(Convert.ToDouble(IloscPracownikow) / 12,0, MidpointRounding.AwayFromZero);
        public string IwaWymagane => SredniaIloscPrac >= 10 ? "TAK" : "NIE";

        public override string ToString()
        {
            return $"{PlatnikNazwa} - {IloscPracownikow}";
        }
    }
}
