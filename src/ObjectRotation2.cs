using UnityEngine;

public class ObjectRotation2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Y turns 3 degrees per frame (180 per second at 60 fps), while z turns -10 degrees per
        // second.
        transform.Rotate(0, 3, 10 * -Time.deltaTime);

    }
}
