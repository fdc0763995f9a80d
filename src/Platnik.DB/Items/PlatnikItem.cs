/*
 * Lightweight copy of a payer's ID and short name, passed to analyses.
 */
namespace Platnik.DB.Items
{
    public class PlatnikItem
    {
        public int PlatnikId { get; set; }
        public string NazwaSkr { get; set; } = string.Empty;
    }
}
