/*
 * Base for analyzers. Init stores the PlatnikClass and application context that subclasses read in
 * DoAnalize, so Init must run first. The base DoAnalize does nothing.
 */
using Meltalix.Business;
using Zeus.Analizer.Params;
using Zeus.Utils;

namespace Zeus.Analizer
{
    public class PlatnikCoreAnalizer : IPlatnikAnalizer
    {
        public PlatnikClass PlatnikClass { get; private set; }

        protected ContextApp contextApp;

        public virtual void DoAnalize(IParams p)
        {

        }

        public void Init(PlatnikClass platnikClass, ContextApp contextApp)
        {
            PlatnikClass = platnikClass;
            this.contextApp = contextApp;
        }
    }
}
