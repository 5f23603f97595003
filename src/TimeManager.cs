/*
 * DoSlowmotion drops the time scale to slowdownFactor, and each physics step then adds
 * unscaledDeltaTime / slowdownLength, clamped to [0, 1].
 */
using UnityEngine;

public class TimeManager : MonoBehaviour
{
    public float slowdownFactor = 0.05f;
    public float normalTime = 1.0f;
    public float slowdownLength = 2f;

    private void FixedUpdate()
    {
        Time.timeScale += (1f / slowdownLength) * Time.unscaledDeltaTime; 
        Time.timeScale = Mathf.Clamp(Time.timeScale, 0f, 1f);
    }

    public void DoSlowmotion()
    {
        Time.timeScale = slowdownFactor;
        // Scaling fixedDeltaTime keeps about 60 physics steps per real second; at 0.05 it becomes
        // about 0.00083 s.
        Time.fixedDeltaTime = Time.timeScale * .01666667f;
    }

    public void EndSlowmotion()
    {
        Time.timeScale = normalTime;
        Time.fixedDeltaTime = Time.timeScale * 0.01666667f;
    }
}
