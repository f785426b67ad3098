/*
 * Level piece tagged L8Part, so the flag's cleanup destroys it; completion hook empty.
 */
using UnityEngine;

public class L8Cylinder1 : L8TouchBase, L8Part
{
    public override void OnWhenCompleteScene ()
    {
    }
}
