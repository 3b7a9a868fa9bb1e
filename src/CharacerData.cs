/*
 * Groups a character's life, damage and image values as private fields.
 */
using UnityEngine;

public class CharacerData
{
    int life;
    int damage;
    string image;
}
