using System;

namespace Common.Functions.Types
{
    /// <summary>
    /// Okres rozliczeniowy (miesiąc)
    /// </summary>
    public class OkresType
    {
        /// <summary>
        /// Miesiąc w postaci programu Płatnik: MMRRRR
        /// </summary>
        public string MiesiacRok { get; private set; }

        public OkresType(DateTime data)
        {
            // March 2026 gives "032026". The day and time are dropped.
            MiesiacRok = data.ToString("MMyyyy");
        }
    }
}
