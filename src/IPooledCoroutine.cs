/*
 * Contract for objects that expose one Compute step with no arguments.
 */
using UnityEngine;

public interface IPooledCoroutine {
    void Compute();
}
