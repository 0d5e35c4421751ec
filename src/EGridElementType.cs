/*
 * Lists grid element kinds: Structure, Decoration and Vehicule.
 */
using UnityEngine;
using MibeMex.MiraVia;

public enum EGridElementType
{
    Structure,
    Decoration,
    Vehicule
}
