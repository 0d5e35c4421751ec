/*
 * Names the three spatial axes X, Y and Z.
 */
namespace MibeMex.Tools
{
    public enum Axis
    {
        X,
        Y,
        Z
    }
}
