// Stand-in for WPF's PresentationCore, which Mono lacks: only the types that the project's view models hold in their
// fields (the FM1 editor's field visibility), so that the view models the services take can be made. WPF does not run
// here: nothing is shown.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public enum Visibility
    {
        Visible = 0,
        Hidden = 1,
        Collapsed = 2
    }
}
