/*
 * Level piece without L8Part, so the flag's cleanup keeps it; completion hook empty.
 */
using UnityEngine;

public class L8Shovel : L8TouchBase
{
    public override void OnWhenCompleteScene ()
    {

    }
}
