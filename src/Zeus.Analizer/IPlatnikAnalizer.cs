/*
 * Contract for payer analyzers: Init supplies the context, then DoAnalize runs.
 */
using Meltalix.Business;
using Zeus.Analizer.Params;
using Zeus.Utils;

namespace Zeus.Analizer
{
    public interface IPlatnikAnalizer
    {
        PlatnikClass PlatnikClass { get; }

        void Init(PlatnikClass platnikClass, ContextApp contextApp);
        void DoAnalize(IParams p);
    }
}
