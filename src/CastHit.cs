/*
 * Groups an index, a distance and a name into one struct.
 */
using UnityEngine;

struct casthit
{
    public int index;
    public float distance;
    public string name;
}
