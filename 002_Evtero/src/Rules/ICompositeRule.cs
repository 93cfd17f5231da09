using System.Collections.Generic;

namespace Evtero.Rules
{
    /// <summary>
    /// A rule built from other rules.
    /// </summary>
    public interface ICompositeRule
    {
        IReadOnlyList<AbstractRule> Rules { get; }
    }
}
