/*
 * Flies a cogwheel along a ballistic arc to a fixed target while shrinking it, then restores it
 * and deactivates it. StartTrajectoryAnim stores the start position, disables tilting and physics,
 * solves the launch velocity, and hands off to InitMovement. Update then moves the object each
 * frame until it is close to the target.
 */
using UnityEngine;

public class A0029_Movement : MonoBehaviour {

    Vector3 target = new Vector3 ( 1.618882f, -4.641558f, -3.097816f);
    Vector3 currentVelocity;
    float startTime;
    public Vector3 initialVelocity = new Vector3 ( 1, 0, 0 );
    Vector3 gravity = new Vector3 ( 0, -9.8f, 0);
    Vector3 velocity;
    private int cogwheelType;
	private bool startMove = false;
	private Transform trans;
    private bool isScale = false;
    private Vector3 initScale;
    private Vector3 initPosition;

    private float bulletLife = 20.0f;

    public int CogwheelType
    {
        get { return cogwheelType; }
        set { cogwheelType = value; }
    }

    private Vector3 targetPos = new Vector3(3.1f, -2.4f, -3.0f);
    private Vector3 endScale = new Vector3(0.001f, 0.001f, 0.001f);

    private float scaleSmooth = 0.4f;
    private float scaleModifier;

    private float duration = 2f;

    void Awake(){
        startTime = Time.time;

    }

    void Start()
    {
        // Shrink speed scales with screen height relative to 768 pixels, so a 1536-pixel-high
        // screen turns 0.4 into 0.8 units per second.
        scaleModifier = Screen.height / 768.0f;
        scaleSmooth = scaleModifier * scaleSmooth;
    }

    void Update ()
    {
        
        if (startMove)
        {
            // Velocity is updated first, then position advances by velocity times dt plus a
            // half-gravity term, and the up axis turns to follow the velocity.
            initialVelocity += gravity * Time.deltaTime;
            
            transform.position += (initialVelocity + 0.5f * gravity * Time.deltaTime) * Time.deltaTime;

            transform.up = initialVelocity;

            Scale();

            // Within 0.6 units of the target the flight ends, and the changes made by
            // StartTrajectoryAnim are undone before the object is deactivated.
            if (Vector3.Distance(targetPos, transform.position) < 0.6f)
            {
                rigidbody.isKinematic = false;
                startMove = false;
                isScale = false;
                transform.position = initPosition;
                GetComponent<A0029_TiltingControl>().enabled = true;
                collider.enabled = true;
                SetLocalScale();
                gameObject.SetActiveRecursively(false);
            }
        }

    }

    //Scale the cogwheel back to its original scale
    public void SetLocalScale()
    {
        transform.localScale = initScale;
    }

    public void StartScale()
    {
        initScale = transform.localScale;
        isScale = true;
    }

    public void StartTrajectoryAnim()
    {
        initPosition = transform.position;

        collider.enabled = false;

        // When the object is already within 0.2 units, no flight starts and the collider stays
        // disabled.
        if (Vector3.Distance(targetPos, transform.position) < 0.2f)
        {
            return;
        }

        GetComponent<A0029_TiltingControl>().enabled = false;
        rigidbody.isKinematic = true;
        // Solves targetPos = p + v·t + ½g·t² for v with t = duration; starting 2 units left of the
        // target at the same height gives v = (1, 9.8, 0).
        Vector3 initV = (targetPos - transform.position - 0.5f * gravity * duration * duration) / duration;


        InitMovement(initV);
    }

    public void Scale()
    {
        transform.localScale = Vector3.MoveTowards(transform.localScale, endScale, Time.deltaTime * scaleSmooth); 
    }

    public void InitMovement(Vector3 initialvelocity)
    {
		trans = transform;
		startTime = Time.time;
        initialVelocity = initialvelocity;
		startMove = true;
        initScale = transform.localScale;
        isScale = true;
    }
}
