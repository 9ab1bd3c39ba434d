/*
 * Detects a shake by comparing each accelerometer reading with a slowly moving low-pass average.
 * When the gap is large enough, it vibrates the device and opens the door.
 */
using UnityEngine;


public class tryaska : MonoBehaviour
{
    public GameObject doorC;
    public GameObject doorO;

    float accelerometerUpdateInterval = 1.0f / 60.0f;
    float lowPassKernelWidthInSeconds = 1.0f;
    float shakeDetectionThreshold = 2.0f;

    float lowPassFilterFactor;
    Vector3 lowPassValue;
    void Start()
    {
        // With these values the factor is (1/60)/1, about 0.0167, so the average moves about 1.7%
        // toward each new reading.
        lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds;
        // This is squared once so Update can compare it with sqrMagnitude: 2 becomes 4.
        shakeDetectionThreshold *= shakeDetectionThreshold;
        lowPassValue = Input.acceleration;
    }
    void Update()
    {
        Vector3 acceleration = Input.acceleration;
        lowPassValue = Vector3.Lerp(lowPassValue, acceleration, lowPassFilterFactor);
        Vector3 deltaAcceleration = acceleration - lowPassValue;

        if (deltaAcceleration.sqrMagnitude >= shakeDetectionThreshold)
        {
            Handheld.Vibrate();
            doorC.SetActive(false);
            doorO.SetActive(true);
        }
    }

}
