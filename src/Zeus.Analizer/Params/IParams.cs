namespace Zeus.Analizer.Params
{
    /// <summary>
    /// Parametry analizy
    /// </summary>
    public interface IParams
    {
    }
}
