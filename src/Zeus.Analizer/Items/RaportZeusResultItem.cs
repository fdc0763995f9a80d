namespace Zeus.Analizer.Items
{
    /// <summary>
    /// Wynik raportu wysyłek
    /// </summary>
    public class RaportZeusResultItem
    {
        public int IloscDok { get; set; }
        /// <summary>
        /// Total hours may exceed 24, for example "26:05:09".
        /// </summary>
        public string CzasPracy { get; set; } = string.Empty;
    }
}
