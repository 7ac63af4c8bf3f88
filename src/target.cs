/*
 * Each collision this object takes is passed on as a monster hit to the shoot component on cc.
 */
using System;
using UnityEngine;

[Serializable]
public class target : MonoBehaviour
{
    public Transform cc;

    public virtual void Start()
    {
        
    }

    public virtual void Update()
    {
        
    }

    public virtual void OnCollisionEnter( Collision collision )
    {
        // Runs for any colliding object, with no filtering; cc must be assigned and carry a shoot
        // component.
        cc.GetComponent<shoot>().monster_gethit();
    }
}
