using System;

namespace Zeus.Analizer.Items
{
    /// <summary>
    /// Wynik analizy zgłoszeń z danego KZGL
    /// </summary>
    public class ZgloszeniaDlaKodowItem
    {
        public string PlatnikNazwa { get; set; } = string.Empty;
        public DateTime DataOd { get; set; }
        /// <summary>
        /// Always "0540", "0570" or "0590", taken from the latest coverage entry.
        /// </summary>
        public string KodZgloszenia { get; set; } = string.Empty;
    }
}
