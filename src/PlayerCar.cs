/*
 * Runs the player's car: tilt steering from the accelerometer, the distance gauge to the AI car,
 * collision damage against it, flashing lights, and a reset that rights the car and moves it away
 * from nearby obstacles. Each race ending it triggers goes through RaceManager.EndRace with a
 * different flag set: the AI car's life running out, hitting a civilian, or the gap growing too
 * wide.
 */
using UnityEngine;

public class PlayerCar : MonoBehaviour
{
    public static PlayerCar Instance;
    public float maxDistance;
    private int _collisionCount;
    private int _maxCollisionsCount;
    private float _distance;
    /// <summary>
    /// Limited in the Inspector to the range 0.1 to 1; no code reads it.
    /// </summary>
    [Range(0.1f, 1)] [SerializeField] private float _armor;
    [HideInInspector]
    public VehicleControl vehicleControl;
	public bool test;

	[SerializeField] private LensFlare _blue;
	[SerializeField] private LensFlare _red;

    void Awake()
    {
        Instance = this;
    }
	void Start () 
    {

        vehicleControl = GetComponent<VehicleControl>();

		InvokeRepeating("EmergencyLights", 1f, 0.1f);

        // Levels up to 4 allow 4 hits on the AI car, and later levels allow 6.
        if (Singleton<GameManager>.Instance.currentLevelIndex <= 4)
        {
            _maxCollisionsCount = 4;
        }
        else
        {
            _maxCollisionsCount = 6;
        }

        GameTools.Log("Max Collisions Count " +_maxCollisionsCount);
	}

    void Update()
    {
        if (GameData.Control == 0)
        {
            // Only tilt control (0) steers here; touch control steers through
            // GameplayUIManager.CarSteer.
            vehicleControl.CarSteer(Mathf.Clamp(Input.acceleration.x, -1, 1));
        }
    }

    void LateUpdate()
    {
	    if (test)
	    {
	        return;
	    }
        // The distance is divided by maxDistance, so a gap of 0.99 of it or more ends the race.
        // For example, with maxDistance 100, a car 99 units away gives 0.99.
        _distance = Vector3.Distance(AiCar.Instance.transform.position, transform.position) / maxDistance;
        GameplayUIManager.Instance.ui_Elements.distanceFill.fillAmount = _distance;
        if (_distance >= 0.99f)
        {
            RaceManager.Instance.EndRace(false, false, false);

        }
    }

    public void Reset()
    {
        rigidbody.velocity = Vector3.zero;
        vehicleControl.CarAccelBack(0);
        vehicleControl.CarAccelForward(0);
        transform.rotation = Quaternion.Euler(0, transform.eulerAngles.y, 0);

        RaycastHit raycastHit;
        float left = 0, right = 0, forward =0, back =0;
        // Rays of up to 15 units to each side measure the free space, and 0 means nothing was hit.
        if (Physics.Raycast(transform.position + Vector3.up*0.25f, transform.right, out raycastHit, 15f))
        {
            left = raycastHit.distance;
        }

        if (Physics.Raycast(transform.position + Vector3.up * 0.25f, -transform.right, out raycastHit, 15f))
        {
            right = raycastHit.distance;
        }

        float x = 0;
        if (left == 0 && right == 0)
        {
            x = 0;
        }
        else if (left == 0 || right == 0)
        {
            if (left == 0)
            {
                x = 1.5f;
            }
            else if (right == 0)
            {
                x = -1.5f;
            }
        }
        else
        {
            // With hits on both sides, the car moves to the midpoint: left 6 and right 2 give x =
            // 2, leaving 4 on each side.
            x = (left - right) * 0.5f;
        }

        if (Physics.Raycast(transform.position + Vector3.up * 0.25f, transform.forward, out raycastHit, 15f))
        {
            forward = raycastHit.distance;
        }

        if (Physics.Raycast(transform.position + Vector3.up * 0.25f, -transform.forward, out raycastHit, 15f))
        {
            back = raycastHit.distance;
        }

        float z = 0;
        if (forward == 0 && back == 0)
        {
            z = 0;
        }
        else if (forward == 0 || back == 0)
        {
            if (forward == 0)
            {
                z = 1.5f;
            }
            else if (back == 0)
            {
                z = -1.5f;
            }
        }
        else
        {
            z = (forward - back) * 0.5f;
        }

        transform.position += transform.right * x + transform.forward* z;
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Ai"))
        {
            // Only impacts with a relative speed above 2 count as a hit.
            if (collision.relativeVelocity.magnitude > 2f)
            {
                _collisionCount++;
                // Life falls in equal steps; with 4 allowed hits it goes 0.75, 0.5, 0.25 and then
                // 0, which ends the race.
                var life = 1 - (float)_collisionCount / _maxCollisionsCount;
                GameplayUIManager.Instance.ui_Elements.thiefLifeFill.fillAmount = life;
                if (life <= 0f)
                {
                    RaceManager.Instance.EndRace(true, false, false);
                    enabled = false;
                }
            }
        }else
        if (collision.gameObject.CompareTag("Civilian"))
        {
            RaceManager.Instance.EndRace(false, true, false);
        }
    }

	bool _redFlareOn;

	/// <summary>
	/// Called every 0.1 s from Start, it alternates red and blue so that exactly one flare is on.
	/// </summary>
	void EmergencyLights()
	{
		_redFlareOn = !_redFlareOn;
		_red.enabled = _redFlareOn;
		_blue.enabled = !_redFlareOn;
	}
}
