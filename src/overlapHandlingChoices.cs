/*
 * Enumerates the overlap handling options: follow the edge, cut after collision, or none.
 */
using UnityEngine;

    public enum overlapHandlingChoices {Follow_The_Edge,Cut_After_Collision,None}
