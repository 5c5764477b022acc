/*
 * Lists the two collider kinds, polygon or edge, as enum choices.
 */
using UnityEngine;

    public enum ColliderTypeChoices {Polygon_Collider,Edge_Collider}
