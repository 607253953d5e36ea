/*
 * Subclass of Competicion that adds no members of its own.
 */
using UnityEngine;

[System.Serializable]
public class Season01Competicions : Competicion
{
}
