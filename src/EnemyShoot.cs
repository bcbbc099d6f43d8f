/*
 * Turns an enemy toward the player and fires bullets at a fixed rate while the player is within 50
 * units horizontally.
 */
using System;
using UnityEngine;

[Serializable]
public partial class EnemyShoot : MonoBehaviour
{
    public Transform enemy;

    public Transform Player;

    public Transform SpawnPoint;

    public Rigidbody Bullet;

    public Vector3 Distance;

    public float DistanceFrom;

    public float fireRate;

    public float nextFire;

    public bool IsAttacking;

    public EnemyShoot()
    {
        fireRate = 0.5f;
    }

    public virtual void Update()
    {
        // Attacking runs before the range check, so it acts on the flag set in the previous frame.
        Attacking();
        Distance = enemy.position - Player.position;
        // Zeroing y makes the range horizontal only.
        Distance.y = 0;
        DistanceFrom = Distance.magnitude;
        Distance /= DistanceFrom;
        if (!(DistanceFrom >= 50))
            IsAttacking = true;
        else
            IsAttacking = false;
    }

    public virtual void Attacking()
    {
        if (IsAttacking)
        {
            enemy.LookAt(Player);
            if (!(Time.time <= nextFire))
            {
                // With fireRate 0.5, a shot at time 3.0 blocks the next until after 3.5.
                nextFire = Time.time + fireRate;
                var rigidbody = Instantiate(Bullet, SpawnPoint.position, SpawnPoint.rotation);
                rigidbody.AddForce(SpawnPoint.forward * 2000);
            }
        }
    }

    public virtual void Main()
    {
    }
}
