/*
 * An empty abstract base class in MibeMex.Tools that declares no members.
 */
namespace MibeMex.Tools
{
    public abstract class BaseMap
    {
    }
}
