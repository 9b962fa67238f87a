/*
 * Head hit that deals triple bullet damage, with the force along the bullet's flight scaled by
 * HitForce, then plays hit audio and the base hit handling.
 */
using UnityEngine;

public class Hit_Head : AS_BulletHiter
{
    public override void OnHit( RaycastHit hit, AS_Bullet bullet)
    {
        if( RootObject.GetComponent<Status>() )
        {
            // A bullet Damage of 20 applies 60; the extra argument 2 is passed through to Status
            // unchanged.
            RootObject.GetComponent<Status>().ApplyDamage( bullet.Damage * 3, bullet.transform.forward * bullet.HitForce, 2 );
        }
		AddAudio(hit.point);
		base.OnHit(hit, bullet);
    }
}
