/*
 * Disables vSync, which would otherwise override targetFrameRate, then keeps
 * Application.targetFrameRate equal to target every frame.
 */
using UnityEngine;

public class FpsScript : MonoBehaviour
{
    float deltaTime = 0;
    public int target = 60;
    void Start()
    {
        QualitySettings.vSyncCount = 0;
    }

    void Update()
    {

        deltaTime += (Time.unscaledDeltaTime - deltaTime) * 0.1f;

        if (target != Application.targetFrameRate)
        {
            Application.targetFrameRate = target;
        }

    }
}
