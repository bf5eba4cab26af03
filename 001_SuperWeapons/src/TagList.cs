/*
 * Keeps the player tag string in one shared read-only field.
 */
using UnityEngine;

public static class TagList
{
    public  static readonly string Player = "Player";
}
