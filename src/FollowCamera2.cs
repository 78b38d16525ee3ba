using UnityEngine;

/// <summary>
/// Keeps the camera at the offset it had from the target at start, easing toward it each fixed
/// step.
/// </summary>
public class FollowCamera2 : MonoBehaviour
{
    // The position that ment to be camera follow
    public Transform target;

    // How smooth ot the camera moves
    public float smoothing;

    // The initial offset from the target
    private Vector3 offset;

    // Use this for initialization
    void Start ()
    {
        // calcualte the initial offset
        offset = transform.position - target.position;
    }
	
	void FixedUpdate ()
    {
        // create a portion the moves with the target
        Vector3 targetCampos = target.position + offset;

        // The lerp factor is smoothing times the fixed step, so with smoothing 5 and a 0.02 s step
        // the camera closes 10% of the gap each physics tick.
        transform.position = Vector3.Lerp(transform.position, targetCampos, smoothing * Time.deltaTime);
	}
}
