/*
 * Offsets and optionally randomly rotates a spawned effect, fades any attached Light each frame,
 * and after LifeTime seconds spawns an optional follow-up object and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public partial class ParticleSetting : MonoBehaviour
{
    public float LightIntensityMult;

    public int LifeTime;

    public Vector3 PositionOffset;

    public bool RandomRotation;

    public GameObject SpawnEnd;

    public float timetemp;

    public ParticleSetting()
    {
        LightIntensityMult = -0.5f;
        LifeTime = 1;
    }

    public virtual void Start()
    {
        // Spawn time; Update compares against it to end the effect.
        timetemp = Time.time;
        gameObject.transform.position += PositionOffset;
        if (RandomRotation)
        {
            // Each quaternion component is replaced separately from a fresh random rotation,
            // written back to the transform between steps.
            Quaternion rotation = gameObject.transform.rotation;
            rotation.x = UnityEngine.Random.rotation.x;
            gameObject.transform.rotation = rotation;
            Quaternion rotation2 = gameObject.transform.rotation;
            rotation2.y = UnityEngine.Random.rotation.y;
            gameObject.transform.rotation = rotation2;
            Quaternion rotation3 = gameObject.transform.rotation;
            rotation3.z = UnityEngine.Random.rotation.z;
            gameObject.transform.rotation = rotation3;
        }
    }

    public virtual void Update()
    {
        if (!(Time.time <= timetemp + LifeTime))
        {
            if (SpawnEnd)
            {
                Instantiate(SpawnEnd, transform.position, transform.rotation);
            }

            Destroy(gameObject);
        }

        // With the default -0.5, intensity drops by half a unit per second.
        if (gameObject.GetComponent<Light>())
            GetComponent<Light>().intensity = GetComponent<Light>().intensity + LightIntensityMult * Time.deltaTime;
    }

    public virtual void Main()
    {
    }
}
