/*
 * An empty interface in MibeMex.Tools with nothing to implement.
 */
namespace MibeMex.Tools
{
    public interface IRules
    {
    }
}
