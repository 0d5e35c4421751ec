/*
 * A serializable generic holder for one public item of type T.
 */
using System;

[Serializable]
public class Data<T>
{
    public T item;

    public Data() : base() { }
}
