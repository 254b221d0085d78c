/*
 * Declares an empty Unit class with no members or behavior.
 */
namespace ZALNETOR.Vcl.ZALNETORTrackBar
{
public class Unit
{
}
}
