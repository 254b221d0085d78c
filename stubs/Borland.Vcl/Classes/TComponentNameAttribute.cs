// Stand-in for Borland.Vcl.Classes.TComponentNameAttribute: the framework's marker that a string
// parameter or property holds a component name (Delphi's TComponentName type). A marker only.
namespace Borland.Vcl.Classes
{
    [System.AttributeUsage(System.AttributeTargets.Parameter | System.AttributeTargets.Property | System.AttributeTargets.Field | System.AttributeTargets.ReturnValue)]
    public sealed class TComponentNameAttribute : System.Attribute
    {
    }
}
