using System;
using UnityEngine;

[Serializable]
public partial class ParticleSetting : MonoBehaviour
{
    public float LightIntensityMult;

    /// <summary>
    /// Lifetime in whole seconds, measured from the Time.time recorded in Start.
    /// </summary>
    public int LifeTime;

    public Vector3 PositionOffset;

    public bool RandomRotation;

    public GameObject SpawnEnd;

    public float timetemp;

    public ParticleSetting()
    {
        // Added per second, so the default dims a light from intensity 2 to 0 over 4 seconds.
        LightIntensityMult = -0.5f;
        LifeTime = 1;
    }

    public virtual void Start()
    {
        timetemp = Time.time;
        gameObject.transform.position += PositionOffset;
        if (RandomRotation)
        {
            float x = UnityEngine.Random.rotation.x;
            Quaternion rotation = gameObject.transform.rotation;
            rotation.x = x;
            gameObject.transform.rotation = rotation;
            float y = UnityEngine.Random.rotation.y;
            Quaternion rotation2 = gameObject.transform.rotation;
            rotation2.y = y;
            gameObject.transform.rotation = rotation2;
            float z = UnityEngine.Random.rotation.z;
            Quaternion rotation3 = gameObject.transform.rotation;
            rotation3.z = z;
            gameObject.transform.rotation = rotation3;
        }
    }

    public virtual void Update()
    {
        // Destroy takes effect at the end of the frame, so the light code below still runs once
        // after expiry.
        if (!(Time.time <= timetemp + LifeTime))
        {
            if ((bool)SpawnEnd)
            {
                var gameObject1 = (GameObject)UnityEngine.Object.Instantiate(SpawnEnd, transform.position, transform.rotation);
            }

            UnityEngine.Object.Destroy(gameObject);
        }

        // Objects without a Light only age out; no dimming is applied.
        if ((bool)gameObject.GetComponent<Light>())
            GetComponent<Light>().intensity = GetComponent<Light>().intensity + LightIntensityMult * Time.deltaTime;
    }

    public virtual void Main()
    {
    }
}
