/*
 * Animal kinds an entity can be, with None as the zero default.
 */
namespace MibeMex.MiraVia
{
    public enum EntityType
    {
        None,
        Lion,
        Elephant,
        Zebra,
        Giraffe,
        Gazel,
        Crocodile,
        Hippopotamus,
        Flamingo
    }
}
